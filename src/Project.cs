/*
 * Groups the tables, views, stored procedures and connection settings of one project. The
 * constructor creates all of these except DatabaseOrFileName, which stays null until it is
 * assigned. FindTableIndex passes the name on to the Tables collection, so its result follows
 * TableCollection's last-match rule.
 */
using System;

namespace NET2CsSQL.BObject
{
    public class Project
    {
        #region Constructors
        public Project()
        {
            this.m_Tables = new TableCollection();
            this.m_Views = new ViewTableCollection();
            this.m_Properties = new Properties();
            this.m_StoredProcedures = new StoredProcedureCollection();
        }
        #endregion
        #region Variables
        TableCollection m_Tables;
        ViewTableCollection m_Views;
        Properties m_Properties;
        /// <summary>
        /// A second Properties object, separate from m_Properties; the Properties type also carries
        /// a DatabaseOrFileName string of its own.
        /// </summary>
        Properties m_DatabaseOrFileName;
        StoredProcedureCollection m_StoredProcedures;
        #endregion
        #region Properties
        public TableCollection Tables
        {
            get
            {
                return this.m_Tables;
            }
            set
            {
                this.m_Tables = value;
            }
        }
        public ViewTableCollection Views
        {
            get
            {
                return this.m_Views;
            }
            set
            {
                this.m_Views = value;
            }
        }
        public Properties Properties
        {
            get
            {
                return this.m_Properties;
            }
            set
            {
                this.m_Properties = value;
            }
        }
        public Properties DatabaseOrFileName
        {
            get
            {
                return this.m_DatabaseOrFileName;
            }
            set
            {
                this.m_DatabaseOrFileName = value;
            }
        }
        public StoredProcedureCollection StoredProcedures
        {
            get
            {
                return this.m_StoredProcedures;
            }
            set
            {
                this.m_StoredProcedures = value;
            }
        }
        #endregion
        /// <summary>
        /// Looks up tables only, not views, and returns -1 when the name is not found.
        /// </summary>
        public int FindTableIndex(string sTableName)
        {
            // The 0 start value is always replaced by the lookup result, or lost when the
            // exception is thrown again.
            int index = 0;
            try
            {
                // Reads Tables through the property, so whatever collection was last assigned
                // through the setter is the one searched. A null Tables throws here, and that
                // exception is passed on.
                index = this.Tables.FindTableIndex(sTableName);
            }
            catch(Exception e)
            {
                throw e;
            }
            return index;
        }
    }
}
