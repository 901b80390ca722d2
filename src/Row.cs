/*
 * A row is an ordered list of untyped cells and starts empty. RowCollection is a plain list of
 * rows, kept by Table and View.
 */
using System.Collections.Generic;

namespace NET2CsSQL.BObject
{
    public class Row
    {
        #region Constructors
        public Row()
        {
            this.m_Cells = new CellCollection();
        }
        #endregion
        #region Variables
        /// <summary>
        /// Cells carry no column name, so a cell is matched to a column only by its position.
        /// </summary>
        private CellCollection m_Cells;
        #endregion
        #region Properties
        public CellCollection Cells
        {
            get
            {
                return this.m_Cells;
            }
            set
            {
                this.m_Cells = value;
            }
        }
        #endregion
    }
    public class RowCollection : List<Row>
    {
    }
}
