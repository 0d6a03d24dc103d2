using System.Collections.Generic;

namespace Eltarel.Data
{
    /// <summary>
    /// The platform's SQLite access; values are bound to the SQL's ? placeholders in order.
    /// </summary>
    public interface IDataCore
    {
        List<T> ExecQuery<T>(string SqlString, params object[] values);
        int ExecNonQuery(string SqlString, params object[] values);
        string DBConnectionString();
        string DeviceSN();
    }
}
