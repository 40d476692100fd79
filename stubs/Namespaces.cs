// Stand-in: empty namespaces for the outside libraries that some DAL files name in a
// `using` line and use nothing from (System.Web.SessionState, System.Data.SqlClient,
// System.Data.OleDb are not part of .NET 10's framework).
namespace System.Web.SessionState { }
namespace System.Data.SqlClient { }
namespace System.Data.OleDb { }
