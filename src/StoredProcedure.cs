/*
 * Pairs a stored procedure's name with its full SQL text in Value. StoredProcedureCollection finds
 * it by exact name and returns Value as is, or with CREATE PROCEDURE changed to ALTER PROCEDURE.
 */
namespace NET2CsSQL.BObject
{
    public class StoredProcedure
    {
        #region Constructors
        public StoredProcedure()
        {
            this.m_Name = string.Empty;
            this.m_Value = string.Empty;
        }
        #endregion
        #region Variables
        private string m_Name;
        /// <summary>
        /// Starts empty, so a new procedure yields empty text.
        /// </summary>
        private string m_Value;
        #endregion
        #region Properties
        public string  Name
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

        public string  Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
            }
        }
        #endregion

    }
}
