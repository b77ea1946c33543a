/*
 * Declares one lookup that returns a tree-view node for a user group ID.
 */
using System.Windows.Forms;
using quarania.solviza.common;

namespace quarania.solviza.devBase
{
    public interface DevOPItfc
    {
        TreeNode getNode0FTreeView(int userGroupID);
    }
}
