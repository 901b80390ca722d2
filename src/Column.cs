/*
 * Describes one column of a table or view: its name, its type text and three flags.
 * TableCollection and ViewTableCollection read these to build SQL text. The type text picks a
 * placeholder value, and a column that is both primary key and auto-increment is left out of
 * INSERT and UPDATE.
 */
using System;

namespace NET2CsSQL.BObject
{
    public class Column
    {
        #region Constructors
        /// <summary>
        /// Every field starts empty or false, so a new column has an empty type, which the
        /// statement builders turn into ''.
        /// </summary>
        public Column()
        {

            this.m_ColumnName = string.Empty;
            this.m_Type = string.Empty;
            this.m_isPrimaryKey = false;
            this.m_isAutoIncrement = false;
            this.m_isAllowDbNull = false;
        }
        #endregion
        #region Variables
         private string m_ColumnName;
         /// <summary>
         /// Free text that the builders lower-case and search for words such as int or char.
         /// </summary>
         private string m_Type;
         private bool m_isPrimaryKey;
         private bool m_isAutoIncrement;
         private bool m_isAllowDbNull;
        #endregion
        #region Properties
         public string ColumnName
        {
            get
            {
                return this.m_ColumnName;
            }
            set
            {
                this.m_ColumnName = value;
            }
        }
         public string Type
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }
         public bool isPrimaryKey
        {
            get
            {
                return this.m_isPrimaryKey;
            }
            set
            {
                this.m_isPrimaryKey = value;
            }
        }
         public bool isAutoIncrement
        {
            get
            {
                return this.m_isAutoIncrement;
            }
            set
            {
                this.m_isAutoIncrement = value;
            }
        }
         public bool isAllowDbNull
        {
            get
            {
                return this.m_isAllowDbNull;
            }
            set
            {
                this.m_isAllowDbNull = value;
            }
        }
        #endregion
    }
}
