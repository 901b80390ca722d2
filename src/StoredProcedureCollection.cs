using System;
using System.Collections.Generic;

namespace NET2CsSQL.BObject
{
    /// <summary>
    /// List of stored procedures with lookup by name and text builders.
    /// </summary>
    public class StoredProcedureCollection : List<StoredProcedure>
    {
        /// <summary>
        /// Returns the last exact match, or -1 when none is found.
        /// </summary>
        public int FindStoredProcedureIndex(string sStoredProcedureName)
        {
            int index = -1;
            try
            {
                for (int z = 0; z <= Count - 1; z++)
                {
                    if (this[z].Name == sStoredProcedureName)
                    {
                        index = z;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return index;
        }
        public string BuildLookStoredProcedureRequest(string sStoredProcedureName)
        {
            string req = string.Empty;
            try
            {
                int index = FindStoredProcedureIndex(sStoredProcedureName);
                // Returns the stored text unchanged; an unknown name or an empty list throws on
                // indexing.
                req = this[index].Value;
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        public string BuildUpdateStoredProcedureRequest(string sStoredProcedureName)
        {
            string req = string.Empty;
            try
            {
                int index = FindStoredProcedureIndex(sStoredProcedureName);
                req = req + this[index].Value;
                // Only "CREATE PROCEDURE", in any case, is replaced; the rest of the text is kept as it is.
                req = req.Replace("CREATE PROCEDURE","ALTER PROCEDURE", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
    }
}
