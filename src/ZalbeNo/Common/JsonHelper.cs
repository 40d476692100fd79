/*
 * Serializes every row of a DataTable into a JSON array of objects, with one property per column
 * in column order. It writes through Utf8JsonWriter into a memory stream and decodes the bytes as
 * UTF-8. An empty table yields [].
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace ZalbeNo.Common
{
    /// <summary>
    /// 把DataTable转为键值对形式的JSON数组
    /// </summary>
    public static class JsonHelper
    {
        public static string ToJson(DataTable dt)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                {
                    writer.WriteStartArray();
                    foreach (DataRow row in dt.Rows)
                    {
                        writer.WriteStartObject();
                        foreach (DataColumn col in dt.Columns)
                        {
                            object value = row[col];
                            writer.WritePropertyName(col.ColumnName);
                            // DBNull becomes null and DateTime becomes a "yyyy-MM-dd HH:mm:ss"
                            // string. A bool becomes a JSON boolean, and the listed numeric types
                            // are written raw in invariant culture, so a decimal 3.5 stays 3.5
                            // where the current culture would print 3,5. Anything else is written
                            // as its ToString() string.
                            if (value == DBNull.Value) writer.WriteNullValue();
                            else if (value is DateTime time) writer.WriteStringValue(time.ToString("yyyy-MM-dd HH:mm:ss"));
                            else if (value is bool b) writer.WriteBooleanValue(b);
                            else if (value is decimal || value is double || value is float || value is int || value is long || value is short || value is byte || value is sbyte || value is uint || value is ulong || value is ushort)
                                writer.WriteRawValue(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                            else writer.WriteStringValue(value.ToString());
                        }
                        writer.WriteEndObject();
                    }
                    writer.WriteEndArray();
                }
                // The writer's using block has already ended here, which flushes its buffered
                // bytes into the stream; reading the stream inside that block could return
                // incomplete JSON.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
