/*
 * Holds one untyped value for a single cell of a row. CellCollection is a plain list of these
 * cells, which Row keeps as its Cells.
 */
using System.Collections.Generic;

namespace NET2CsSQL.BObject
{
    public class Cell
    {
        #region Variables
        private object m_Value;
        #endregion
        #region Properties
        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        #endregion
    }
    public class CellCollection : List<Cell>
    {
    }
}
