// Stand-in: an empty namespace for the outside library that a DAL file names in a
// `using` line and uses nothing from (System.Web.SessionState is not part of .NET 10's
// framework, and no package holds it).
namespace System.Web.SessionState { }
