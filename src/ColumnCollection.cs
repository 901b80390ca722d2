/*
 * Plain list of Column, held by both Table and View.
 */
using System.Collections.Generic;

namespace NET2CsSQL.BObject
{
    public class ColumnCollection : List<Column>
    {

    }
}
