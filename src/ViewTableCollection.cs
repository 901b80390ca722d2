/*
 * Keeps the views of a project and turns one of them, found by exact ViewName, into SQL text in
 * the same square-bracket forms as TableCollection. Each builder calls FindTableIndex first, so
 * with duplicate names the last view wins, and an unknown name gives an empty string. INSERT and
 * UPDATE skip columns that are both primary key and auto-increment, and fill the rest from this
 * class's own DefineInsertType. Every method catches an exception only to throw it again.
 */
using System;
using System.Collections.Generic;

namespace NET2CsSQL.BObject
{
    public class ViewTableCollection : List<View>
    {
        /// <summary>
        /// Returns the index of the last view whose name matches exactly; with no match it returns
        /// -1.
        /// </summary>
        public int FindTableIndex(string sTableName)
        {
            int index = -1;
            try
            {
                // Keeps scanning after a hit, which is how the last match wins; the test is
                // case-sensitive.
                for (int z = 0; z <= Count-1; z++)
                {
                    if (this[z].ViewName == sTableName)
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
        public View FindTable(string sTableName)
        {
            // With no match, a new View that is not in the collection is returned instead of null,
            // with an empty name and empty collections.
            View t = new View();
            try
            {
                foreach (View item in this)
                {
                    if (item.ViewName == sTableName)
                    {
                        t = item;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return t;
        }
        public string BuildSelectRequest(string sTableName)
        {
            string req = string.Empty;
            try
            {
                int index = FindTableIndex(sTableName);
                // An unknown name skips the block and the empty string is returned; the other
                // builders here behave alike.
                if (index != -1)
                {
                    req = "SELECT ";
                    // Only marks that the first name has been written, so that later names get a
                    // leading comma.
                    int cnt = 0;
                    foreach (Column item in this[index].Columns)
                    {
                        if (cnt == 0)
                        {
                            req = req + "[" + item.ColumnName + "]";
                            cnt = cnt + 1;
                        }
                        else
                        {
                            req = req + ",[" + item.ColumnName + "]";
                        }
                    }
                    // For view V with columns A and B, the text is SELECT [A],[B], a newline, FROM
                    // [V]; and a newline. With no columns, it is SELECT followed by the FROM line.
                    req = req + Environment.NewLine +
                          "FROM [" + this[index].ViewName + "];" + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        public string BuildInsertRequest(string sTableName)
        {
            string req = string.Empty;
            int cnt = 0;
            try
            {
                int index = FindTableIndex(sTableName);
                if (index != -1)
                {
                    req = "INSERT INTO [" + this[index].ViewName + "](";

                    cnt = 0;
                    foreach (Column item in this[index].Columns)
                    {
                        // Drops only a column flagged both auto-increment and primary key; either
                        // flag alone keeps the column.
                        if ((item.isAutoIncrement == false) || (item.isPrimaryKey == false))
                        {
                            if (cnt == 0)
                            {
                                req = req + "[" + item.ColumnName + "]";
                                cnt = cnt + 1;
                            }
                            else
                            {
                                req = req + ",[" + item.ColumnName + "]";
                            }
                        }
                    }

                    req = req + ")" + Environment.NewLine;

                    req = req + "VALUES(";
                    cnt = 0;
                    // Uses the same filter and order as the name list, so each value sits under
                    // its column. If all columns are dropped, the text has () and VALUES();.
                    foreach (Column item in this[index].Columns)
                    {
                        if ((item.isAutoIncrement == false) || (item.isPrimaryKey == false))
                        {
                            if (cnt == 0)
                            {
                                req = req + DefineInsertType(item.Type);
                                cnt = cnt + 1;
                            }
                            else
                            {
                                req = req + "," + DefineInsertType(item.Type);
                            }
                        }
                    }
                    req = req + ");" + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        public string BuildUpdateRequest(string sTableName)
        {
            string req = string.Empty;
            int cnt = 0;
            try
            {
                int index = FindTableIndex(sTableName);
                if (index != -1)
                {
                    // No WHERE clause is written; the SET list follows directly.
                    req = "UPDATE [" + this[index].ViewName + "]" + Environment.NewLine;

                    cnt = 0;
                    foreach (Column item in this[index].Columns)
                    {
                        if ((item.isAutoIncrement == false) || (item.isPrimaryKey == false))
                        {
                            if (cnt == 0)
                            {
                                // For columns Name nvarchar and Age int, this writes SET [Name] =
                                // '',[Age] = 1.
                                req = req + "SET [" + item.ColumnName + "] = " + DefineInsertType(item.Type);
                                cnt = cnt + 1;
                            }
                            else
                            {
                                req = req + ",[" + item.ColumnName + "] = " + DefineInsertType(item.Type);
                            }
                        }
                    }

                    req = req + ";" + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        public string BuildDeleteRequest(string sTableName)
        {
            string req = string.Empty;
            try
            {
                int index = FindTableIndex(sTableName);
                if (index != -1)
                {
                    // Uses only the view's name; its columns and rows are not read.
                    req = "DELETE FROM [" + this[index].ViewName + "];" + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        public string BuildDropTableRequest(string sTableName)
        {
            string req = string.Empty;
            try
            {
                int index = FindTableIndex(sTableName);
                if (index != -1)
                {
                    // Writes the same DROP TABLE[ text as TableCollection, filled with the view's
                    // name.
                    req = "DROP TABLE[" + this[index].ViewName + "];" + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        /// <summary>
        /// A separate copy of TableCollection's type-to-placeholder mapping; editing one leaves the
        /// other unchanged. Tests run in order and the last match wins: nvarchar gives '', tinyint
        /// gives 1, decimal(10,2) gives 0, and an unknown type such as float gives NULL.
        /// </summary>
        private object DefineInsertType(string sType)
        {
            object o = "NULL";
            // A null type throws here on ToLower, before the empty-string test below is reached.
            if (sType.ToLower().IndexOf("int") != -1)
            {
                o = 1;
            }
            if (sType.ToLower().IndexOf("char") != -1)
            {
                o = "''";
            }
            if (sType.ToLower().IndexOf("datetime") != -1)
            {
                o = "''";
            }
            if (sType.ToLower().IndexOf("decimal") != -1)
            {
                o = 0;
            }
            if (sType.ToLower().IndexOf("image") != -1)
            {
                o = "''";
            }
            if (sType.ToLower().IndexOf("money") != -1)
            {
                o = 0;
            }
            if (sType.ToLower().IndexOf("text") != -1)
            {
                o = "''";
            }
            if (sType.ToLower().IndexOf("bool") != -1)
            {
                o = "''";
            }
            if (sType.ToLower().IndexOf("bit") != -1)
            {
                o = "''";
            }
            if (sType.ToLower().IndexOf("uniqueidentifier") != -1)
            {
                // A fresh Guid is made on each call, so two texts built for the same view differ
                // in this value.
                o = "'" + Guid.NewGuid() + "'";
            }
            // Only reached for an empty string, which gives ''; an unmatched type gives NULL.
            if (string.IsNullOrEmpty(sType))
            {
                o = "''";
            }
            return o;
        }

    }
}
