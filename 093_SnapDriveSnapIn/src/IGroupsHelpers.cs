/*
 * Filters and checks initiator groups against a set of selected initiator names, comparing names
 * without regard to case. FilterIGroupsBySelectedInitiators rebuilds a caller-owned list of
 * unchecked group items from the groups that fit the selection. IGroupsHaveAllSelectedInitiators
 * then looks only at items whose check status is eChecked and tells whether together they cover
 * the selected names. Neither method changes the group information it reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace SnapDriveSnapIn
{
    class IGroupsHelpers
    {

        /// <summary>
        /// Empties the caller's list and refills it in place, so earlier items and their check
        /// marks are lost. A group with no initiators passes, because bFound starts true and
        /// nothing sets it false.
        /// </summary>
        public static void FilterIGroupsBySelectedInitiators(List<String> initiatorsList, List<SDManagedInterfaces.IGroupInformation> iGroupInfoList,
                                                             Boolean bGuestOS, ref  List<IGroupListItem> iGroupListItemsList)
        {
            iGroupListItemsList.Clear();

            for(Int32 iIGroupCntr = 0; iIGroupCntr < iGroupInfoList.Count; iIGroupCntr++)
            {
                Boolean bFound = true;
                Boolean bRedAtLeastOneMatch = false;
                // This loop does not stop at the first missing initiator, since a later match must
                // still set bRedAtLeastOneMatch. Example: with selection {A, B} and group {A, C},
                // C is missing so bFound is false, and A matched so bRedAtLeastOneMatch is true.
                for( int iInitiatorInIGroupCntr = 0; iInitiatorInIGroupCntr < iGroupInfoList[iIGroupCntr].initiatorsArr.Count; iInitiatorInIGroupCntr++)
                {
                    Boolean bInitiatorFound = false;
                    for(Int32 iInitiatorToSelectCntr = 0; iInitiatorToSelectCntr < initiatorsList.Count; iInitiatorToSelectCntr++)
                    {
                        if (string.Compare(iGroupInfoList[iIGroupCntr].initiatorsArr[iInitiatorInIGroupCntr].szName, initiatorsList[iInitiatorToSelectCntr], true) == 0)
                        {
                            bInitiatorFound = true;
                            bRedAtLeastOneMatch = true;
                            break;
                        }
                    }
                    if(false == bInitiatorFound)
                    {
                        bFound = false;
                    }
                }
                // A group is kept when all its initiators are selected, or, for a guest OS, when
                // it is an iSCSI group sharing at least one initiator. In the example, group {A,
                // C} is kept only in that guest iSCSI case.
                if (true == bFound || (true == bRedAtLeastOneMatch && true == bGuestOS &&
                    SDManagedInterfaces.M_EInitiatorGroupType.eInitiatorGroupTypeISCSI == iGroupInfoList[iIGroupCntr].eIGroupType))
                {
                    IGroupListItem newIGroupListItem = new IGroupListItem();
                    newIGroupListItem.eIGroupCheckStatus = ECheckStatus.eNotChecked;
                    newIGroupListItem.iGroupInfo = iGroupInfoList[iIGroupCntr];
                    iGroupListItemsList.Add(newIGroupListItem);
                }
                
            }

        }

        /// <summary>
        /// Returns true only when each selected initiator appears in at least one checked group.
        /// The comparison here is case-insensitive. It stops at the first initiator that is not
        /// found. An empty selection returns false.
        /// </summary>
        public static Boolean IGroupsHaveAllSelectedInitiators(List<String> selectedInitiatorsList,
                                                                List<IGroupListItem> IGroupListItemsList)
        {
            Boolean bHaveAll = false;
            Int32 iInitiatorCntr;
            for (iInitiatorCntr = 0; iInitiatorCntr < selectedInitiatorsList.Count; iInitiatorCntr++)
            {
                // Reset for each selected name, so the value returned is the result for the last
                // name checked, which is either the first missing one or the final one.
                bHaveAll = false;
                for (Int32 iIGroupCntr = 0; iIGroupCntr < IGroupListItemsList.Count; iIGroupCntr++)
                {
                    if (ECheckStatus.eChecked == IGroupListItemsList[iIGroupCntr].eIGroupCheckStatus)
                    {
                        for (Int32 iIGInitiatorCntr = 0; iIGInitiatorCntr < IGroupListItemsList[iIGroupCntr].iGroupInfo.initiatorsArr.Count; iIGInitiatorCntr++)
                        {
                            if (string.Compare(selectedInitiatorsList[iInitiatorCntr], IGroupListItemsList[iIGroupCntr].iGroupInfo.initiatorsArr[iIGInitiatorCntr].szName, true) == 0)
                            {
                                bHaveAll = true;
                                break;
                            }
                        }
                        if (true == bHaveAll)
                        {
                            break;
                        }
                    }
                }
                if (false == bHaveAll)
                {
                    break;
                }
            }
            return bHaveAll;

        }
    }
}
