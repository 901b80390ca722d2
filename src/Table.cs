/*
 * Describes one database table: its columns, rows, relations, name and three settings.
 * TableCollection finds a table by TableName and builds its SQL from Columns, reading each
 * column's name, type and key flags. The constructor creates empty collections, so Columns, Rows
 * and Relations are non-null until they are replaced through a setter. Generate starts true,
 * IntegrityLevel starts at 1 and isAutoIncrement starts false. The statement builders shown read
 * none of these three settings and go by each column's own isAutoIncrement instead.
 */
namespace NET2CsSQL.BObject
{
    public class Table
    {
        #region Constructors
        public Table()
        {
            this.m_Columns = new ColumnCollection();
            this.m_Rows = new RowCollection();
            this.m_Relations = new RelationCollection();
            // Sets the name through the property rather than the field; the effect is the same, so
            // TableName starts empty, not null.
            this.TableName = string.Empty;
            this.m_Generate = true;
            this.m_IntegrityLevel = 1;
            this.m_isAutoIncrement = false;

        }
        #endregion
        #region Variables
        private ColumnCollection m_Columns;
        private RowCollection m_Rows;
        private RelationCollection m_Relations;
        private string m_TableName;
        private bool m_Generate;
        private int m_IntegrityLevel;
        /// <summary>
        /// Separate from Column.isAutoIncrement, which is the flag the INSERT and UPDATE builders
        /// test.
        /// </summary>
        private bool m_isAutoIncrement;
        #endregion
        #region Properties
        public ColumnCollection Columns
        {
            get
            {
                return this.m_Columns;
            }
            set
            {
                this.m_Columns = value;
            }
        }
        public RowCollection Rows
        {
            get
            {
                return this.m_Rows;
            }
            set
            {
                this.m_Rows = value;
            }
        }
        public RelationCollection Relations
        {
            get
            {
                return this.m_Relations;
            }
            set
            {
                this.m_Relations = value;
            }
        }
        public string TableName
        {
            get
            {
                return this.m_TableName;
            }
            set
            {
                this.m_TableName = value;
            }
        }
        public bool Generate
        {
            get
            {
                return this.m_Generate;
            }
            set
            {
                this.m_Generate = value;
            }
        }
        public int IntegrityLevel
        {
            get
            {
                return this.m_IntegrityLevel;
            }
            set
            {
                this.m_IntegrityLevel = value;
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
        #endregion
    }
}
