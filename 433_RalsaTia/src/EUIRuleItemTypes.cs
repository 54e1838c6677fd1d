/*
 * Tags a UI rule item as Normal, Panel or DataGrid.
 */
namespace RalsaTia
{
    enum EUIRuleItemTypes
    {
        Normal,
        Panel,
        DataGrid
    }
    
}
