/*
 * Declares view-switching calls that show a device, a group, its parent group, or a trap list.
 */
using System;

namespace quarania.solviza.devBase
{
    // 设备管理,设备界面切换接口
    public interface IshowDevView
    {
        void showDevView(String addr, int sender);

        void showGroupView(int grpID);

        void showParentView(int grpID);

        void showAreaTraps(int grpID);

        void showDevTraps(String pAddr);
    }
}
