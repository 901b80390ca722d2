/*
 * Keeps the tables of a project and turns one of them, found by exact name, into SQL text. Each
 * builder first calls FindTableIndex, so with duplicate names the last table wins, and an unknown
 * name gives an empty string. SELECT lists every column. INSERT and UPDATE skip columns that are
 * both primary key and auto-increment, and fill the rest with placeholder values from
 * DefineInsertType. Every method catches an exception only to throw it again.
 */
using System;
using System.Collections.Generic;

namespace NET2CsSQL.BObject
{
    public class TableCollection : List<Table>
    {
        /// <summary>
        /// Returns the last exact match; with no match it returns -1.
        /// </summary>
        public int FindTableIndex(string sTableName)
        {
            int index = -1;
            try
            {
                // The loop does not stop at the first match, so the index of the last table with
                // that name is kept. The comparison is case-sensitive: 'Users' does not find
                // 'users'.
                for (int z = 0; z <= Count-1; z++)
                {
                    if (this[z].TableName == sTableName)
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
        public Table FindTable(string sTableName)
        {
            // With no match, a new Table that is not in the collection is returned instead of
            // null, with an empty name and empty collections, so a null check cannot detect a
            // miss.
            Table t = new Table();
            try
            {
                foreach (Table item in this)
                {
                    // Every match reassigns t, so the last matching table is returned, as in
                    // FindTableIndex.
                    if (item.TableName == sTableName)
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
        public string BuildSelectRequestForMySQL(string sTableName)
        {
            string req = string.Empty;
            try
            {
                // When the name is unknown the block is skipped and the empty string is returned;
                // the other builders below behave the same way.
                int index = FindTableIndex(sTableName);
                if (index != -1)
                {
                    req = "SELECT ";
                    // Only marks whether the first column has been written, so that later columns
                    // get a leading comma; it never goes past 1.
                    int cnt = 0;
                    foreach (Column item in this[index].Columns)
                    {
                        if (cnt == 0)
                        {
                            // Each column name goes in parentheses. For columns Id and Name of
                            // table T, the result is SELECT (Id),(Name), a newline, FROM (T); and
                            // a newline.
                            req = req + "(" + item.ColumnName + ")";
                            cnt = cnt + 1;
                        }
                        else
                        {
                            req = req + ",(" + item.ColumnName + ")";
                        }
                    }
                    // With no columns, the text reads SELECT followed directly by the FROM line.
                    req = req + Environment.NewLine +
                          "FROM (" + this[index].TableName + ");" + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        public string BuildSelectRequestForExcel(string sTableName)
        {
            string req = string.Empty;
            try
            {
                int index = FindTableIndex(sTableName);
                if (index != -1)
                {
                    req = "SELECT ";
                    int cnt = 0;
                    foreach (Column item in this[index].Columns)
                    {
                        if (cnt == 0)
                        {
                            // Same as the MySQL builder, but with square brackets around each
                            // name.
                            req = req + "[" + item.ColumnName + "]";
                            cnt = cnt + 1;
                        }
                        else
                        {
                            req = req + ",[" + item.ColumnName + "]";
                        }
                    }
                    // The $ inside the brackets gives the worksheet form used when reading Excel
                    // through OLE DB: table Sheet1 gives FROM [Sheet1$];.
                    req = req + Environment.NewLine +
                          "FROM [" + this[index].TableName + "$];" + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        public string BuildSelectRequest(string sTableName)
        {
            string req = string.Empty;
            try
            {
                int index = FindTableIndex(sTableName);
                if (index != -1)
                {
                    req = "SELECT ";
                    int cnt = 0;
                    foreach (Column item in this[index].Columns)
                    {
                        if (cnt == 0)
                        {
                            // Square brackets around each name, with no $ added to the table name.
                            req = req + "[" + item.ColumnName + "]";
                            cnt = cnt + 1;
                        }
                        else
                        {
                            req = req + ",[" + item.ColumnName + "]";
                        }
                    }
                    req = req + Environment.NewLine +
                          "FROM [" + this[index].TableName + "];" + Environment.NewLine;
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
                    req = "INSERT INTO [" + this[index].TableName + "](";

                    cnt = 0;
                    foreach (Column item in this[index].Columns)
                    {
                        // Leaves out only a column that is both auto-increment and primary key. An
                        // auto-increment column that is not the key stays in, and so does a key
                        // that is not auto-increment.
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
                    
                    // If every column is filtered out, the text becomes INSERT INTO [T]() followed
                    // by VALUES();.
                    req = req + ")" + Environment.NewLine;

                    req = req + "VALUES(";
                    cnt = 0;
                    // Walks the columns again with the same filter and order, so the nth value
                    // lines up with the nth name. Example: Id int (key, auto-increment), Name
                    // nvarchar(50) and Age int give INSERT INTO [T]([Name],[Age]), a newline, then
                    // VALUES('',1);.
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
                    // No WHERE clause is written; the SET list is all that follows the table name.
                    req = "UPDATE [" + this[index].TableName + "]" + Environment.NewLine;

                    cnt = 0;
                    foreach (Column item in this[index].Columns)
                    {
                        if ((item.isAutoIncrement == false) || (item.isPrimaryKey == false))
                        {
                            if (cnt == 0)
                            {
                                // The first kept column opens with SET and later ones follow a
                                // comma. For the columns in the INSERT example, this gives SET
                                // [Name] = '',[Age] = 1.
                                req = req + "SET [" + item.ColumnName + "] = " + DefineInsertType(item.Type);
                                cnt = cnt + 1;
                            }
                            else
                            {
                                req = req + ",[" + item.ColumnName + "] = " + DefineInsertType(item.Type);
                            }
                        }
                    }

                    // If no column passes the filter, the text is just UPDATE [T], a newline and a
                    // semicolon.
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
                    req = "DELETE FROM [" + this[index].TableName + "];" + Environment.NewLine;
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
                    // The text is DROP TABLE[T]; with no space before the bracket.
                    req = "DROP TABLE[" + this[index].TableName + "];" + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return req;
        }
        /// <summary>
        /// Picks a placeholder literal for a column's type text by lower-case substring tests. All
        /// tests run in order and a later match overwrites an earlier one, so the last matching
        /// test decides. Examples: nvarchar(50) contains char and gives ''; bigint gives 1;
        /// smallmoney gives 0; float matches nothing and gives NULL.
        /// </summary>
        private object DefineInsertType(string sType)
        {
            object o = "NULL";
            // sType must not be null: ToLower is called before the IsNullOrEmpty test, so a null
            // type throws here, and the calling builder passes the exception on.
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
                // A new Guid is made on each call, so the INSERT and UPDATE texts for the same
                // table carry different values.
                o = "'" + Guid.NewGuid() + "'";
            }
            // An empty type gives ''; an unmatched type gives NULL.
            if (string.IsNullOrEmpty(sType))
            {
                o = "''";
            }
            return o;
        }

    }
}
