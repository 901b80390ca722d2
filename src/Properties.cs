/*
 * Holds the connection settings of a project as three strings. The constructor sets
 * ConnectionString and DataSource to empty but leaves DatabaseOrFileName null, so code reading it
 * must allow for null.
 */
namespace NET2CsSQL.BObject
{
    public class Properties
    {
        #region Constructors
        public Properties()
        {
            this.m_ConnectionString = string.Empty;
            this.m_DataSource = string.Empty;
        }
        #endregion

        #region Variables
        private string m_ConnectionString;
        private string m_DataSource;
        /// <summary>
        /// Not set by the constructor, so it starts as null rather than empty like the two fields
        /// above.
        /// </summary>
        private string m_DatabaseOrFileName;
        #endregion
        #region Properties
        public string  ConnectionString
        {
            get
            {
                return this.m_ConnectionString;

            }
            set
            {
                this.m_ConnectionString = value;
            }
        
        }
        public string  DataSource
        {
            get
            {
                return this.m_DataSource;

            }
            set
            {
                this.m_DataSource = value;
            }

        }
        public string DatabaseOrFileName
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
        #endregion
    }
}
