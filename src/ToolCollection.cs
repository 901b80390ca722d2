/*
 * Plain list of Tool with no members of its own.
 */
using System.Collections.Generic;

namespace NET2CsSQL.BObject
{
    public class ToolCollection : List<Tool>
    {
        
    }
}
