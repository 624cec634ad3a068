#pragma warning disable 436
namespace Elravik.AddrBKMgr.Elravik_AddrBKMgr_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2509")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Microsoft.UI.Xaml.Markup.XamlMember xamlMember = null;
            switch (longMemberName)
            {
                case "Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.XamlControlsResources");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "UseCompactResources", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_0_XamlControlsResources_UseCompactResources);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_0_XamlControlsResources_UseCompactResources);
                break;
                case "Microsoft.Xaml.Interactivity.Interaction.Behaviors":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Interaction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Behaviors", "Microsoft.Xaml.Interactivity.BehaviorCollection");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_1_Interaction_Behaviors);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_1_Interaction_Behaviors);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.CanUserSortColumns":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanUserSortColumns", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_2_DataGrid_CanUserSortColumns);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_2_DataGrid_CanUserSortColumns);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.AutoGenerateColumns":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AutoGenerateColumns", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_3_DataGrid_AutoGenerateColumns);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_3_DataGrid_AutoGenerateColumns);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.IsReadOnly":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsReadOnly", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_4_DataGrid_IsReadOnly);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_4_DataGrid_IsReadOnly);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.SelectionMode":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectionMode", "CommunityToolkit.WinUI.UI.Controls.DataGridSelectionMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_5_DataGrid_SelectionMode);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_5_DataGrid_SelectionMode);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.ItemsSource":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsSource", "System.Collections.IEnumerable");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_6_DataGrid_ItemsSource);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_6_DataGrid_ItemsSource);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.Columns":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Columns", "System.Collections.ObjectModel.ObservableCollection`1<CommunityToolkit.WinUI.UI.Controls.DataGridColumn>");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_7_DataGrid_Columns);
                    xamlMember.SetIsReadOnly();
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.ActualWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ActualWidth", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_8_DataGridColumn_ActualWidth);
                    xamlMember.SetIsReadOnly();
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.CanUserReorder":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanUserReorder", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_9_DataGridColumn_CanUserReorder);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_9_DataGridColumn_CanUserReorder);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.CanUserResize":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanUserResize", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_10_DataGridColumn_CanUserResize);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_10_DataGridColumn_CanUserResize);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.CanUserSort":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanUserSort", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_11_DataGridColumn_CanUserSort);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_11_DataGridColumn_CanUserSort);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.CellStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CellStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_12_DataGridColumn_CellStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_12_DataGridColumn_CellStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.ClipboardContentBinding":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ClipboardContentBinding", "Microsoft.UI.Xaml.Data.Binding");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_13_DataGridColumn_ClipboardContentBinding);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_13_DataGridColumn_ClipboardContentBinding);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.DisplayIndex":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DisplayIndex", "Int32");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_14_DataGridColumn_DisplayIndex);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_14_DataGridColumn_DisplayIndex);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.DragIndicatorStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DragIndicatorStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_15_DataGridColumn_DragIndicatorStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_15_DataGridColumn_DragIndicatorStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.HeaderStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeaderStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_16_DataGridColumn_HeaderStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_16_DataGridColumn_HeaderStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.Header":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header", "Object");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_17_DataGridColumn_Header);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_17_DataGridColumn_Header);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.IsAutoGenerated":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsAutoGenerated", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_18_DataGridColumn_IsAutoGenerated);
                    xamlMember.SetIsReadOnly();
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.IsFrozen":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsFrozen", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_19_DataGridColumn_IsFrozen);
                    xamlMember.SetIsReadOnly();
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.IsReadOnly":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsReadOnly", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_20_DataGridColumn_IsReadOnly);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_20_DataGridColumn_IsReadOnly);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.MaxWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MaxWidth", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_21_DataGridColumn_MaxWidth);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_21_DataGridColumn_MaxWidth);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.MinWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MinWidth", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_22_DataGridColumn_MinWidth);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_22_DataGridColumn_MinWidth);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.SortDirection":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SortDirection", "System.Nullable`1<CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection>");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_23_DataGridColumn_SortDirection);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_23_DataGridColumn_SortDirection);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.Tag":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Tag", "Object");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_24_DataGridColumn_Tag);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_24_DataGridColumn_Tag);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.Visibility":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Visibility", "Microsoft.UI.Xaml.Visibility");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_25_DataGridColumn_Visibility);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_25_DataGridColumn_Visibility);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridColumn.Width":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Width", "CommunityToolkit.WinUI.UI.Controls.DataGridLength");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_26_DataGridColumn_Width);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_26_DataGridColumn_Width);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.AlternatingRowBackground":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AlternatingRowBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_27_DataGrid_AlternatingRowBackground);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_27_DataGrid_AlternatingRowBackground);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.AlternatingRowForeground":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AlternatingRowForeground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_28_DataGrid_AlternatingRowForeground);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_28_DataGrid_AlternatingRowForeground);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.AreRowDetailsFrozen":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AreRowDetailsFrozen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_29_DataGrid_AreRowDetailsFrozen);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_29_DataGrid_AreRowDetailsFrozen);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.AreRowGroupHeadersFrozen":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AreRowGroupHeadersFrozen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_30_DataGrid_AreRowGroupHeadersFrozen);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_30_DataGrid_AreRowGroupHeadersFrozen);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.CanUserReorderColumns":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanUserReorderColumns", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_31_DataGrid_CanUserReorderColumns);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_31_DataGrid_CanUserReorderColumns);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.CanUserResizeColumns":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CanUserResizeColumns", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_32_DataGrid_CanUserResizeColumns);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_32_DataGrid_CanUserResizeColumns);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.CellStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CellStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_33_DataGrid_CellStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_33_DataGrid_CellStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.ClipboardCopyMode":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ClipboardCopyMode", "CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_34_DataGrid_ClipboardCopyMode);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_34_DataGrid_ClipboardCopyMode);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.ColumnHeaderHeight":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ColumnHeaderHeight", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_35_DataGrid_ColumnHeaderHeight);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_35_DataGrid_ColumnHeaderHeight);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.ColumnHeaderStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ColumnHeaderStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_36_DataGrid_ColumnHeaderStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_36_DataGrid_ColumnHeaderStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.ColumnWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ColumnWidth", "CommunityToolkit.WinUI.UI.Controls.DataGridLength");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_37_DataGrid_ColumnWidth);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_37_DataGrid_ColumnWidth);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.DataFetchSize":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DataFetchSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_38_DataGrid_DataFetchSize);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_38_DataGrid_DataFetchSize);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.DragIndicatorStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DragIndicatorStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_39_DataGrid_DragIndicatorStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_39_DataGrid_DragIndicatorStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.DropLocationIndicatorStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DropLocationIndicatorStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_40_DataGrid_DropLocationIndicatorStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_40_DataGrid_DropLocationIndicatorStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.FrozenColumnCount":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FrozenColumnCount", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_41_DataGrid_FrozenColumnCount);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_41_DataGrid_FrozenColumnCount);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.GridLinesVisibility":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "GridLinesVisibility", "CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_42_DataGrid_GridLinesVisibility);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_42_DataGrid_GridLinesVisibility);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.HeadersVisibility":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeadersVisibility", "CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_43_DataGrid_HeadersVisibility);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_43_DataGrid_HeadersVisibility);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.HorizontalGridLinesBrush":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HorizontalGridLinesBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_44_DataGrid_HorizontalGridLinesBrush);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_44_DataGrid_HorizontalGridLinesBrush);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.HorizontalScrollBarVisibility":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HorizontalScrollBarVisibility", "Microsoft.UI.Xaml.Controls.ScrollBarVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_45_DataGrid_HorizontalScrollBarVisibility);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_45_DataGrid_HorizontalScrollBarVisibility);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.IsValid":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsValid", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_46_DataGrid_IsValid);
                    xamlMember.SetIsReadOnly();
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.IncrementalLoadingThreshold":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IncrementalLoadingThreshold", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_47_DataGrid_IncrementalLoadingThreshold);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_47_DataGrid_IncrementalLoadingThreshold);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.IncrementalLoadingTrigger":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IncrementalLoadingTrigger", "Microsoft.UI.Xaml.Controls.IncrementalLoadingTrigger");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_48_DataGrid_IncrementalLoadingTrigger);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_48_DataGrid_IncrementalLoadingTrigger);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.MaxColumnWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MaxColumnWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_49_DataGrid_MaxColumnWidth);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_49_DataGrid_MaxColumnWidth);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.MinColumnWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MinColumnWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_50_DataGrid_MinColumnWidth);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_50_DataGrid_MinColumnWidth);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowBackground":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_51_DataGrid_RowBackground);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_51_DataGrid_RowBackground);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowDetailsTemplate":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowDetailsTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_52_DataGrid_RowDetailsTemplate);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_52_DataGrid_RowDetailsTemplate);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowDetailsVisibilityMode":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowDetailsVisibilityMode", "CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_53_DataGrid_RowDetailsVisibilityMode);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_53_DataGrid_RowDetailsVisibilityMode);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowForeground":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowForeground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_54_DataGrid_RowForeground);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_54_DataGrid_RowForeground);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowHeight":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowHeight", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_55_DataGrid_RowHeight);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_55_DataGrid_RowHeight);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowHeaderWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowHeaderWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_56_DataGrid_RowHeaderWidth);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_56_DataGrid_RowHeaderWidth);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowHeaderStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowHeaderStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_57_DataGrid_RowHeaderStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_57_DataGrid_RowHeaderStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_58_DataGrid_RowStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_58_DataGrid_RowStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.SelectedIndex":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedIndex", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_59_DataGrid_SelectedIndex);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_59_DataGrid_SelectedIndex);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.SelectedItem":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedItem", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_60_DataGrid_SelectedItem);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_60_DataGrid_SelectedItem);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.VerticalGridLinesBrush":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "VerticalGridLinesBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_61_DataGrid_VerticalGridLinesBrush);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_61_DataGrid_VerticalGridLinesBrush);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.VerticalScrollBarVisibility":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "VerticalScrollBarVisibility", "Microsoft.UI.Xaml.Controls.ScrollBarVisibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_62_DataGrid_VerticalScrollBarVisibility);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_62_DataGrid_VerticalScrollBarVisibility);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.CurrentColumn":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CurrentColumn", "CommunityToolkit.WinUI.UI.Controls.DataGridColumn");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_63_DataGrid_CurrentColumn);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_63_DataGrid_CurrentColumn);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowGroupHeaderPropertyNameAlternative":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowGroupHeaderPropertyNameAlternative", "String");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_64_DataGrid_RowGroupHeaderPropertyNameAlternative);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_64_DataGrid_RowGroupHeaderPropertyNameAlternative);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.RowGroupHeaderStyles":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RowGroupHeaderStyles", "System.Collections.ObjectModel.ObservableCollection`1<Microsoft.UI.Xaml.Style>");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_65_DataGrid_RowGroupHeaderStyles);
                    xamlMember.SetIsReadOnly();
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGrid.SelectedItems":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGrid");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedItems", "System.Collections.IList");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_66_DataGrid_SelectedItems);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.Xaml.Interactivity.Trigger.Actions":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Trigger");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Actions", "Microsoft.Xaml.Interactivity.ActionCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_67_Trigger_Actions);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.Xaml.Interactivity.DataTriggerBehavior.Binding":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.DataTriggerBehavior");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Binding", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_68_DataTriggerBehavior_Binding);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_68_DataTriggerBehavior_Binding);
                break;
                case "Microsoft.Xaml.Interactivity.DataTriggerBehavior.Value":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.DataTriggerBehavior");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Value", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_69_DataTriggerBehavior_Value);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_69_DataTriggerBehavior_Value);
                break;
                case "Microsoft.Xaml.Interactivity.DataTriggerBehavior.ComparisonCondition":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.DataTriggerBehavior");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ComparisonCondition", "Microsoft.Xaml.Interactivity.ComparisonConditionType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_70_DataTriggerBehavior_ComparisonCondition);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_70_DataTriggerBehavior_ComparisonCondition);
                break;
                case "Microsoft.Xaml.Interactivity.Behavior.AssociatedObject":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AssociatedObject", "Microsoft.UI.Xaml.DependencyObject");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_71_Behavior_AssociatedObject);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.Xaml.Interactivity.EventTriggerBehavior.EventName":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.EventTriggerBehavior");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "EventName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_72_EventTriggerBehavior_EventName);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_72_EventTriggerBehavior_EventName);
                break;
                case "Microsoft.Xaml.Interactivity.EventTriggerBehavior.SourceObject":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.EventTriggerBehavior");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SourceObject", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_73_EventTriggerBehavior_SourceObject);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_73_EventTriggerBehavior_SourceObject);
                break;
                case "Microsoft.Xaml.Interactivity.InvokeCommandAction.Command":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.InvokeCommandAction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Command", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_74_InvokeCommandAction_Command);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_74_InvokeCommandAction_Command);
                break;
                case "Microsoft.Xaml.Interactivity.InvokeCommandAction.CommandParameter":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.InvokeCommandAction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CommandParameter", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_75_InvokeCommandAction_CommandParameter);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_75_InvokeCommandAction_CommandParameter);
                break;
                case "Microsoft.Xaml.Interactivity.InvokeCommandAction.InputConverter":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.InvokeCommandAction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InputConverter", "Microsoft.UI.Xaml.Data.IValueConverter");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_76_InvokeCommandAction_InputConverter);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_76_InvokeCommandAction_InputConverter);
                break;
                case "Microsoft.Xaml.Interactivity.InvokeCommandAction.InputConverterParameter":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.InvokeCommandAction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InputConverterParameter", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_77_InvokeCommandAction_InputConverterParameter);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_77_InvokeCommandAction_InputConverterParameter);
                break;
                case "Microsoft.Xaml.Interactivity.InvokeCommandAction.InputConverterLanguage":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.InvokeCommandAction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InputConverterLanguage", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_78_InvokeCommandAction_InputConverterLanguage);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_78_InvokeCommandAction_InputConverterLanguage);
                break;
                case "Microsoft.Xaml.Interactivity.ChangePropertyAction.TargetObject":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.ChangePropertyAction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TargetObject", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_79_ChangePropertyAction_TargetObject);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_79_ChangePropertyAction_TargetObject);
                break;
                case "Microsoft.Xaml.Interactivity.ChangePropertyAction.PropertyName":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.ChangePropertyAction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PropertyName", "Microsoft.UI.Xaml.PropertyPath");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_80_ChangePropertyAction_PropertyName);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_80_ChangePropertyAction_PropertyName);
                break;
                case "Microsoft.Xaml.Interactivity.ChangePropertyAction.Value":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.ChangePropertyAction");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Value", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_81_ChangePropertyAction_Value);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_81_ChangePropertyAction_Value);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn.Binding":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Binding", "Microsoft.UI.Xaml.Data.Binding");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_82_DataGridBoundColumn_Binding);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_82_DataGridBoundColumn_Binding);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn.ElementStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ElementStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_83_DataGridBoundColumn_ElementStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_83_DataGridBoundColumn_ElementStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn.FontFamily":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontFamily", "Microsoft.UI.Xaml.Media.FontFamily");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_84_DataGridTextColumn_FontFamily);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_84_DataGridTextColumn_FontFamily);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn.FontSize":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontSize", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_85_DataGridTextColumn_FontSize);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_85_DataGridTextColumn_FontSize);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn.FontStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontStyle", "Windows.UI.Text.FontStyle");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_86_DataGridTextColumn_FontStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_86_DataGridTextColumn_FontStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn.FontWeight":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_87_DataGridTextColumn_FontWeight);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_87_DataGridTextColumn_FontWeight);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn.Foreground":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_88_DataGridTextColumn_Foreground);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_88_DataGridTextColumn_Foreground);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn.ClipboardContentBinding":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ClipboardContentBinding", "Microsoft.UI.Xaml.Data.Binding");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_89_DataGridBoundColumn_ClipboardContentBinding);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_89_DataGridBoundColumn_ClipboardContentBinding);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn.EditingElementStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "EditingElementStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_90_DataGridBoundColumn_EditingElementStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_90_DataGridBoundColumn_EditingElementStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridCell.IsValid":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridCell");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsValid", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_91_DataGridCell_IsValid);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsActive", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_92_ProgressRing_IsActive);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_92_ProgressRing_IsActive);
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsIndeterminate", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_93_ProgressRing_IsIndeterminate);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_93_ProgressRing_IsIndeterminate);
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Maximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_94_ProgressRing_Maximum);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_94_ProgressRing_Maximum);
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Minimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_95_ProgressRing_Minimum);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_95_ProgressRing_Minimum);
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_96_ProgressRing_TemplateSettings);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.ProgressRing.Value":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Value", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_97_ProgressRing_Value);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_97_ProgressRing_Value);
                break;
                case "Elravik.AddrBKMgr.Views.AddressBookView.ViewModel":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Elravik.AddrBKMgr.Views.AddressBookView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "Elravik.AddrBKMgr.ViewModels.AddressBookViewModel");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_98_AddressBookView_ViewModel);
                    xamlMember.SetIsReadOnly();
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn.ItemsSource":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsSource", "System.Collections.IEnumerable");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_99_DataGridComboBoxColumn_ItemsSource);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_99_DataGridComboBoxColumn_ItemsSource);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn.DisplayMemberPath":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DisplayMemberPath", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_100_DataGridComboBoxColumn_DisplayMemberPath);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_100_DataGridComboBoxColumn_DisplayMemberPath);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn.FontFamily":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontFamily", "Microsoft.UI.Xaml.Media.FontFamily");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_101_DataGridComboBoxColumn_FontFamily);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_101_DataGridComboBoxColumn_FontFamily);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn.FontSize":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontSize", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_102_DataGridComboBoxColumn_FontSize);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_102_DataGridComboBoxColumn_FontSize);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn.FontStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontStyle", "Windows.UI.Text.FontStyle");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_103_DataGridComboBoxColumn_FontStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_103_DataGridComboBoxColumn_FontStyle);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn.FontWeight":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_104_DataGridComboBoxColumn_FontWeight);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_104_DataGridComboBoxColumn_FontWeight);
                break;
                case "CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn.Foreground":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridComboBoxColumn");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_105_DataGridComboBoxColumn_Foreground);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_105_DataGridComboBoxColumn_Foreground);
                break;
                case "Elravik.AddrBKMgr.Views.DataDesignView.ViewModel":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Elravik.AddrBKMgr.Views.DataDesignView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "Elravik.AddrBKMgr.ViewModels.DataDesignViewModel");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_106_DataDesignView_ViewModel);
                    xamlMember.SetIsReadOnly();
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.HeaderIcon":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeaderIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_107_SettingsCard_HeaderIcon);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_107_SettingsCard_HeaderIcon);
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.Header":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_108_SettingsCard_Header);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_108_SettingsCard_Header);
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.Description":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Description", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_109_SettingsCard_Description);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_109_SettingsCard_Description);
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ActionIcon":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ActionIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_110_SettingsCard_ActionIcon);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_110_SettingsCard_ActionIcon);
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ActionIconToolTip":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ActionIconToolTip", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_111_SettingsCard_ActionIconToolTip);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_111_SettingsCard_ActionIconToolTip);
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.IsClickEnabled":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsClickEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_112_SettingsCard_IsClickEnabled);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_112_SettingsCard_IsClickEnabled);
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.ContentAlignment":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ContentAlignment", "CommunityToolkit.WinUI.Controls.ContentAlignment");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_113_SettingsCard_ContentAlignment);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_113_SettingsCard_ContentAlignment);
                break;
                case "CommunityToolkit.WinUI.Controls.SettingsCard.IsActionIconVisible":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsActionIconVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_114_SettingsCard_IsActionIconVisible);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_114_SettingsCard_IsActionIconVisible);
                break;
                case "CommunityToolkit.WinUI.BitmapIconExtension.Source":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.BitmapIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Source", "System.Uri");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_115_BitmapIconExtension_Source);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_115_BitmapIconExtension_Source);
                break;
                case "CommunityToolkit.WinUI.BitmapIconExtension.ShowAsMonochrome":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.BitmapIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShowAsMonochrome", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_116_BitmapIconExtension_ShowAsMonochrome);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_116_BitmapIconExtension_ShowAsMonochrome);
                break;
                case "CommunityToolkit.WinUI.FontIconExtension.Glyph":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.FontIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Glyph", "String");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_117_FontIconExtension_Glyph);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_117_FontIconExtension_Glyph);
                break;
                case "CommunityToolkit.WinUI.FontIconExtension.FontFamily":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.FontIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontFamily", "Microsoft.UI.Xaml.Media.FontFamily");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_118_FontIconExtension_FontFamily);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_118_FontIconExtension_FontFamily);
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.FontSize":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontSize", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_119_TextIconExtension_FontSize);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_119_TextIconExtension_FontSize);
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.FontWeight":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_120_TextIconExtension_FontWeight);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_120_TextIconExtension_FontWeight);
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.FontStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FontStyle", "Windows.UI.Text.FontStyle");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_121_TextIconExtension_FontStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_121_TextIconExtension_FontStyle);
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.Foreground":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_122_TextIconExtension_Foreground);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_122_TextIconExtension_Foreground);
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.IsTextScaleFactorEnabled":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsTextScaleFactorEnabled", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_123_TextIconExtension_IsTextScaleFactorEnabled);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_123_TextIconExtension_IsTextScaleFactorEnabled);
                break;
                case "CommunityToolkit.WinUI.TextIconExtension.MirroredWhenRightToLeft":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MirroredWhenRightToLeft", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_124_TextIconExtension_MirroredWhenRightToLeft);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_124_TextIconExtension_MirroredWhenRightToLeft);
                break;
                case "Elravik.AddrBKMgr.Views.SettingsView.ViewModel":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Elravik.AddrBKMgr.Views.SettingsView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "Elravik.AddrBKMgr.ViewModels.SettingsViewModel");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_125_SettingsView_ViewModel);
                    xamlMember.SetIsReadOnly();
                break;
                case "Elravik.WinUI.Controls.AttachedProperties.ViewPageHandlerAttachedProperty.AutoWire":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Elravik.WinUI.Controls.AttachedProperties.ViewPageHandlerAttachedProperty");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AutoWire", "Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_126_ViewPageHandlerAttachedProperty_AutoWire);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_126_ViewPageHandlerAttachedProperty_AutoWire);
                break;
                case "Elravik.WinUI.Controls.AttachedProperties.WindowStateAttachedProperty.AutoWire":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Elravik.WinUI.Controls.AttachedProperties.WindowStateAttachedProperty");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AutoWire", "Boolean");
                    xamlMember.SetTargetTypeName("Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_127_WindowStateAttachedProperty_AutoWire);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_127_WindowStateAttachedProperty_AutoWire);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneDisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_128_NavigationView_PaneDisplayMode);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_128_NavigationView_PaneDisplayMode);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsTitleBarAutoPaddingEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_129_NavigationView_IsTitleBarAutoPaddingEnabled);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_129_NavigationView_IsTitleBarAutoPaddingEnabled);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsBackEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_130_NavigationView_IsBackEnabled);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_130_NavigationView_IsBackEnabled);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_131_NavigationView_MenuItemsSource);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_131_NavigationView_MenuItemsSource);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedItem", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_132_NavigationView_SelectedItem);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_132_NavigationView_SelectedItem);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AlwaysShowHeader", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_133_NavigationView_AlwaysShowHeader);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_133_NavigationView_AlwaysShowHeader);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AutoSuggestBox", "Microsoft.UI.Xaml.Controls.AutoSuggestBox");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_134_NavigationView_AutoSuggestBox);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_134_NavigationView_AutoSuggestBox);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CompactModeThresholdWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_135_NavigationView_CompactModeThresholdWidth);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_135_NavigationView_CompactModeThresholdWidth);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CompactPaneLength", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_136_NavigationView_CompactPaneLength);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_136_NavigationView_CompactPaneLength);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ContentOverlay", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_137_NavigationView_ContentOverlay);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_137_NavigationView_ContentOverlay);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_138_NavigationView_DisplayMode);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ExpandedModeThresholdWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_139_NavigationView_ExpandedModeThresholdWidth);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_139_NavigationView_ExpandedModeThresholdWidth);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FooterMenuItems", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_140_NavigationView_FooterMenuItems);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FooterMenuItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_141_NavigationView_FooterMenuItemsSource);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_141_NavigationView_FooterMenuItemsSource);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.Header":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_142_NavigationView_Header);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_142_NavigationView_Header);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_143_NavigationView_HeaderTemplate);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_143_NavigationView_HeaderTemplate);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsBackButtonVisible", "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_144_NavigationView_IsBackButtonVisible);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_144_NavigationView_IsBackButtonVisible);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneOpen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_145_NavigationView_IsPaneOpen);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_145_NavigationView_IsPaneOpen);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneToggleButtonVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_146_NavigationView_IsPaneToggleButtonVisible);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_146_NavigationView_IsPaneToggleButtonVisible);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_147_NavigationView_IsPaneVisible);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_147_NavigationView_IsPaneVisible);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsSettingsVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_148_NavigationView_IsSettingsVisible);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_148_NavigationView_IsSettingsVisible);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemContainerStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_149_NavigationView_MenuItemContainerStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_149_NavigationView_MenuItemContainerStyle);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_150_NavigationView_MenuItemContainerStyleSelector);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_150_NavigationView_MenuItemContainerStyleSelector);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_151_NavigationView_MenuItemTemplate);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_151_NavigationView_MenuItemTemplate);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_152_NavigationView_MenuItemTemplateSelector);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_152_NavigationView_MenuItemTemplateSelector);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_153_NavigationView_MenuItems);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "OpenPaneLength", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_154_NavigationView_OpenPaneLength);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_154_NavigationView_OpenPaneLength);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "OverflowLabelMode", "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_155_NavigationView_OverflowLabelMode);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_155_NavigationView_OverflowLabelMode);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneCustomContent", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_156_NavigationView_PaneCustomContent);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_156_NavigationView_PaneCustomContent);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneFooter", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_157_NavigationView_PaneFooter);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_157_NavigationView_PaneFooter);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneHeader", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_158_NavigationView_PaneHeader);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_158_NavigationView_PaneHeader);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneTitle", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_159_NavigationView_PaneTitle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_159_NavigationView_PaneTitle);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneToggleButtonStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_160_NavigationView_PaneToggleButtonStyle);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_160_NavigationView_PaneToggleButtonStyle);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectionFollowsFocus", "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_161_NavigationView_SelectionFollowsFocus);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_161_NavigationView_SelectionFollowsFocus);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SettingsItem", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_162_NavigationView_SettingsItem);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShoulderNavigationEnabled", "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_163_NavigationView_ShoulderNavigationEnabled);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_163_NavigationView_ShoulderNavigationEnabled);
                break;
                case "Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_164_NavigationView_TemplateSettings);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Thickness.Left":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Left", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_165_Thickness_Left);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_165_Thickness_Left);
                break;
                case "Microsoft.UI.Xaml.Thickness.Top":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Top", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_166_Thickness_Top);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_166_Thickness_Top);
                break;
                case "Microsoft.UI.Xaml.Thickness.Right":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Right", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_167_Thickness_Right);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_167_Thickness_Right);
                break;
                case "Microsoft.UI.Xaml.Thickness.Bottom":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Thickness");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Bottom", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_168_Thickness_Bottom);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_168_Thickness_Bottom);
                break;
                case "Microsoft.UI.Xaml.CornerRadius.TopLeft":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.CornerRadius");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TopLeft", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_169_CornerRadius_TopLeft);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_169_CornerRadius_TopLeft);
                break;
                case "Microsoft.UI.Xaml.CornerRadius.TopRight":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.CornerRadius");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TopRight", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_170_CornerRadius_TopRight);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_170_CornerRadius_TopRight);
                break;
                case "Microsoft.UI.Xaml.CornerRadius.BottomRight":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.CornerRadius");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "BottomRight", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_171_CornerRadius_BottomRight);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_171_CornerRadius_BottomRight);
                break;
                case "Microsoft.UI.Xaml.CornerRadius.BottomLeft":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.CornerRadius");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "BottomLeft", "Double");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_172_CornerRadius_BottomLeft);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_172_CornerRadius_BottomLeft);
                break;
                case "Elravik.AddrBKMgr.Views.ShellView.ViewModel":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Elravik.AddrBKMgr.Views.ShellView");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ViewModel", "Elravik.AddrBKMgr.ViewModels.ShellViewModel");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_173_ShellView_ViewModel);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_174_TreeViewNode_Children);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Content", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_175_TreeViewNode_Content);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_175_TreeViewNode_Content);
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Depth", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_176_TreeViewNode_Depth);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasChildren", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_177_TreeViewNode_HasChildren);
                    xamlMember.SetIsReadOnly();
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_178_TreeViewNode_HasUnrealizedChildren);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_178_TreeViewNode_HasUnrealizedChildren);
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsExpanded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_179_TreeViewNode_IsExpanded);
                    xamlMember.Setter = new global::Microsoft.UI.Xaml.Markup.Setter(set_179_TreeViewNode_IsExpanded);
                break;
                case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                    _ = (global::Microsoft.UI.Xaml.Markup.XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");
                    xamlMember.Getter = new global::Microsoft.UI.Xaml.Markup.Getter(get_180_TreeViewNode_Parent);
                    xamlMember.SetIsReadOnly();
                break;
            }
            return xamlMember;
        }
    }
}

#pragma warning restore 436
