/*
 * Names an external tool and its path as two strings that both start empty; nothing shown here
 * reads them or runs anything.
 */
namespace NET2CsSQL.BObject
{
    public class Tool
    {
        #region Constructors
        public Tool()
        {
            this.m_Name = string.Empty;
            this.m_Path = string.Empty;
        }
        #endregion
        #region Variables
        private string m_Name;
        /// <summary>
        /// Stored as given; no check is made that the path exists.
        /// </summary>
        private string m_Path;
        #endregion
        #region Properties
        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }
        public string Path
        {
            get
            {
                return this.m_Path;
            }
            set
            {
                this.m_Path = value;
            }
        }
         #endregion
    }
}
