/*
 * Describes one link between two tables by name only: the parent table with its primary key
 * column, and the child table with its foreign key column. Every name starts empty, and nothing
 * here checks that the names exist in any table. RelationCollection is a plain list of these
 * links, kept by both Table and View as Relations.
 */
using System.Collections.Generic;

namespace NET2CsSQL.BObject
{
    public class Relation
    {
        #region Constructors
        /// <summary>
        /// All five names start as empty strings, so a new relation compares as empty rather than
        /// null.
        /// </summary>
        public Relation()
        {
            this.m_RelationName = string.Empty;
            this.m_ParentTableName = string.Empty;
            this.m_PrimaryKeyParentTableColumnName = string.Empty;
            this.m_ChildTableName = string.Empty;
            this.m_ForeignKeyChildTableColumnName = string.Empty;
        }
        #endregion
        #region Variables
        private string m_RelationName;
        private string m_ParentTableName;
        /// <summary>
        /// Names a column of the table in ParentTableName; only the caller keeps the two in step.
        /// </summary>
        private string m_PrimaryKeyParentTableColumnName;
        private string m_ChildTableName;
        /// <summary>
        /// Names a column of the table in ChildTableName that refers to the parent column above.
        /// </summary>
        private string m_ForeignKeyChildTableColumnName;
        #endregion
        #region Properties        
        public string RelationName
        {
            get
            {
                return this.m_RelationName;
            }
            set
            {
                this.m_RelationName = value;
            }
        }
        public string ParentTableName
        {
            get
            {
                return this.m_ParentTableName;
            }
            set
            {
                this.m_ParentTableName = value;
            }
        }
        public string PrimaryKeyParentTableColumnName
        {
            get
            {
                return this.m_PrimaryKeyParentTableColumnName;
            }
            set
            {
                this.m_PrimaryKeyParentTableColumnName = value;
            }
        }
        public string ChildTableName
        {
            get
            {
                return this.m_ChildTableName;
            }
            set
            {
                this.m_ChildTableName = value;
            }
        }
        public string ForeignKeyChildTableColumnName
        {
            get
            {
                return this.m_ForeignKeyChildTableColumnName;
            }
            set
            {
                this.m_ForeignKeyChildTableColumnName = value;
            }
        }
        #endregion
    }
    public class RelationCollection : List<Relation>
    {
    }
}
