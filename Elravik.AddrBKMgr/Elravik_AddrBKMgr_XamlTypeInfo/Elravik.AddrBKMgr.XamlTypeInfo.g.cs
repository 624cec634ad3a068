namespace Elravik.AddrBKMgr.Elravik_AddrBKMgr_XamlTypeInfo
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.CodeDom.Compiler;
    using global::System.Diagnostics;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Navigation;
    using global::Microsoft.UI.Xaml.Markup;
    using global::Microsoft.UI.Xaml.Media.Imaging;
    using global::Microsoft.UI.Xaml.Shapes;
    using global::Windows.UI.ViewManagement;
    using global::CommunityToolkit.WinUI.UI.Controls;
    using global::CommunityToolkit.WinUI.Controls;
    using global::CommunityToolkit.Mvvm.ComponentModel;
    using global::Elravik.WinUI.Controls;

/// <summary>
/// XamlTypeInfoProvider
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2509")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal partial class XamlTypeInfoProvider
{
	private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
	{
		global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
		string typeName = _typeNameTable[typeIndex];
		global::System.Type userType = _typeTable[typeIndex];
		switch (typeIndex)
		{
			case 0: // Microsoft.UI.Xaml.Controls.XamlControlsResources
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
					xamlUserType.Activator = new Activator(Activate_0_XamlControlsResources);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_0_XamlControlsResources);
					xamlUserType.DictionaryAdd = new AddToDictionary(MapAdd_0_XamlControlsResources);
					xamlUserType.AddMemberName("UseCompactResources");
					xamlType = xamlUserType;
					break;
				}
			case 1:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 2:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 3:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 4: // Elravik.WinUI.Controls.View
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
					xamlUserType.Activator = new Activator(Activate_4_View);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_4_View);
					xamlType = xamlUserType;
					break;
				}
			case 5:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 6:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 7: // Microsoft.Xaml.Interactivity.Interaction
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_7_Interaction);
					xamlUserType.AddMemberName("Behaviors");
					xamlType = xamlUserType;
					break;
				}
			case 8: // Microsoft.Xaml.Interactivity.BehaviorCollection
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObjectCollection"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_8_BehaviorCollection);
					xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_8_BehaviorCollection);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 9:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 10:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 11: // CommunityToolkit.WinUI.UI.Controls.DataGrid
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
					xamlUserType.Activator = new Activator(Activate_11_DataGrid);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_11_DataGrid);
					xamlUserType.AddMemberName("CanUserSortColumns");
					xamlUserType.AddMemberName("AutoGenerateColumns");
					xamlUserType.AddMemberName("IsReadOnly");
					xamlUserType.AddMemberName("SelectionMode");
					xamlUserType.AddMemberName("ItemsSource");
					xamlUserType.AddMemberName("Columns");
					xamlUserType.AddMemberName("AlternatingRowBackground");
					xamlUserType.AddMemberName("AlternatingRowForeground");
					xamlUserType.AddMemberName("AreRowDetailsFrozen");
					xamlUserType.AddMemberName("AreRowGroupHeadersFrozen");
					xamlUserType.AddMemberName("CanUserReorderColumns");
					xamlUserType.AddMemberName("CanUserResizeColumns");
					xamlUserType.AddMemberName("CellStyle");
					xamlUserType.AddMemberName("ClipboardCopyMode");
					xamlUserType.AddMemberName("ColumnHeaderHeight");
					xamlUserType.AddMemberName("ColumnHeaderStyle");
					xamlUserType.AddMemberName("ColumnWidth");
					xamlUserType.AddMemberName("DataFetchSize");
					xamlUserType.AddMemberName("DragIndicatorStyle");
					xamlUserType.AddMemberName("DropLocationIndicatorStyle");
					xamlUserType.AddMemberName("FrozenColumnCount");
					xamlUserType.AddMemberName("GridLinesVisibility");
					xamlUserType.AddMemberName("HeadersVisibility");
					xamlUserType.AddMemberName("HorizontalGridLinesBrush");
					xamlUserType.AddMemberName("HorizontalScrollBarVisibility");
					xamlUserType.AddMemberName("IsValid");
					xamlUserType.AddMemberName("IncrementalLoadingThreshold");
					xamlUserType.AddMemberName("IncrementalLoadingTrigger");
					xamlUserType.AddMemberName("MaxColumnWidth");
					xamlUserType.AddMemberName("MinColumnWidth");
					xamlUserType.AddMemberName("RowBackground");
					xamlUserType.AddMemberName("RowDetailsTemplate");
					xamlUserType.AddMemberName("RowDetailsVisibilityMode");
					xamlUserType.AddMemberName("RowForeground");
					xamlUserType.AddMemberName("RowHeight");
					xamlUserType.AddMemberName("RowHeaderWidth");
					xamlUserType.AddMemberName("RowHeaderStyle");
					xamlUserType.AddMemberName("RowStyle");
					xamlUserType.AddMemberName("SelectedIndex");
					xamlUserType.AddMemberName("SelectedItem");
					xamlUserType.AddMemberName("VerticalGridLinesBrush");
					xamlUserType.AddMemberName("VerticalScrollBarVisibility");
					xamlUserType.AddMemberName("CurrentColumn");
					xamlUserType.AddMemberName("RowGroupHeaderPropertyNameAlternative");
					xamlUserType.AddMemberName("RowGroupHeaderStyles");
					xamlUserType.AddMemberName("SelectedItems");
					xamlType = xamlUserType;
					break;
				}
			case 12:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 13: // CommunityToolkit.WinUI.UI.Controls.DataGridSelectionMode
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_13_DataGridSelectionMode);
					xamlUserType.AddEnumValue("Extended", global::CommunityToolkit.WinUI.UI.Controls.DataGridSelectionMode.Extended);
					xamlUserType.AddEnumValue("Single", global::CommunityToolkit.WinUI.UI.Controls.DataGridSelectionMode.Single);
					xamlType = xamlUserType;
					break;
				}
			case 14: // System.Enum
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_14_Enum);
					xamlType = xamlUserType;
					break;
				}
			case 15: // System.ValueType
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_15_ValueType);
					xamlType = xamlUserType;
					break;
				}
			case 16: // System.Collections.IEnumerable
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_16_IEnumerable);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 17: // System.Collections.ObjectModel.ObservableCollection`1<CommunityToolkit.WinUI.UI.Controls.DataGridColumn>
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<CommunityToolkit.WinUI.UI.Controls.DataGridColumn>"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_17_ObservableCollection);
					xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_17_ObservableCollection);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 18: // System.Collections.ObjectModel.Collection`1<CommunityToolkit.WinUI.UI.Controls.DataGridColumn>
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					xamlUserType.Activator = new Activator(Activate_18_Collection);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_18_Collection);
					xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_18_Collection);
					xamlType = xamlUserType;
					break;
				}
			case 19: // CommunityToolkit.WinUI.UI.Controls.DataGridColumn
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_19_DataGridColumn);
					xamlUserType.AddMemberName("ActualWidth");
					xamlUserType.AddMemberName("CanUserReorder");
					xamlUserType.AddMemberName("CanUserResize");
					xamlUserType.AddMemberName("CanUserSort");
					xamlUserType.AddMemberName("CellStyle");
					xamlUserType.AddMemberName("ClipboardContentBinding");
					xamlUserType.AddMemberName("DisplayIndex");
					xamlUserType.AddMemberName("DragIndicatorStyle");
					xamlUserType.AddMemberName("HeaderStyle");
					xamlUserType.AddMemberName("Header");
					xamlUserType.AddMemberName("IsAutoGenerated");
					xamlUserType.AddMemberName("IsFrozen");
					xamlUserType.AddMemberName("IsReadOnly");
					xamlUserType.AddMemberName("MaxWidth");
					xamlUserType.AddMemberName("MinWidth");
					xamlUserType.AddMemberName("SortDirection");
					xamlUserType.AddMemberName("Tag");
					xamlUserType.AddMemberName("Visibility");
					xamlUserType.AddMemberName("Width");
					xamlType = xamlUserType;
					break;
				}
			case 20:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 21:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 22:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 23:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 24: // System.Nullable`1<CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection>
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					xamlUserType.SetBoxedType(GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection"));
					xamlUserType.BoxInstance = xamlUserType.BoxType<global::CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection>;
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_24_Nullable);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 25: // CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_25_DataGridSortDirection);
					xamlUserType.AddEnumValue("Ascending", global::CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection.Ascending);
					xamlUserType.AddEnumValue("Descending", global::CommunityToolkit.WinUI.UI.Controls.DataGridSortDirection.Descending);
					xamlType = xamlUserType;
					break;
				}
			case 26:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 27: // CommunityToolkit.WinUI.UI.Controls.DataGridLength
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_27_DataGridLength);
					xamlUserType.CreateFromStringMethod = (x) => global::CommunityToolkit.WinUI.UI.Controls.DataGridLength.ConvertFromString(x);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 28:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 29: // CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_29_DataGridClipboardCopyMode);
					xamlUserType.AddEnumValue("None", global::CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode.None);
					xamlUserType.AddEnumValue("ExcludeHeader", global::CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode.ExcludeHeader);
					xamlUserType.AddEnumValue("IncludeHeader", global::CommunityToolkit.WinUI.UI.Controls.DataGridClipboardCopyMode.IncludeHeader);
					xamlType = xamlUserType;
					break;
				}
			case 30: // CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_30_DataGridGridLinesVisibility);
					xamlUserType.AddEnumValue("None", global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility.None);
					xamlUserType.AddEnumValue("Horizontal", global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility.Horizontal);
					xamlUserType.AddEnumValue("Vertical", global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility.Vertical);
					xamlUserType.AddEnumValue("All", global::CommunityToolkit.WinUI.UI.Controls.DataGridGridLinesVisibility.All);
					xamlType = xamlUserType;
					break;
				}
			case 31: // CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_31_DataGridHeadersVisibility);
					xamlUserType.AddEnumValue("None", global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility.None);
					xamlUserType.AddEnumValue("Column", global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility.Column);
					xamlUserType.AddEnumValue("Row", global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility.Row);
					xamlUserType.AddEnumValue("All", global::CommunityToolkit.WinUI.UI.Controls.DataGridHeadersVisibility.All);
					xamlType = xamlUserType;
					break;
				}
			case 32:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 33:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 34:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 35: // CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_35_DataGridRowDetailsVisibilityMode);
					xamlUserType.AddEnumValue("VisibleWhenSelected", global::CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode.VisibleWhenSelected);
					xamlUserType.AddEnumValue("Visible", global::CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode.Visible);
					xamlUserType.AddEnumValue("Collapsed", global::CommunityToolkit.WinUI.UI.Controls.DataGridRowDetailsVisibilityMode.Collapsed);
					xamlType = xamlUserType;
					break;
				}
			case 36:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 37: // System.Collections.ObjectModel.ObservableCollection`1<Microsoft.UI.Xaml.Style>
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Microsoft.UI.Xaml.Style>"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_37_ObservableCollection);
					xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_37_ObservableCollection);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 38: // System.Collections.ObjectModel.Collection`1<Microsoft.UI.Xaml.Style>
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					xamlUserType.Activator = new Activator(Activate_38_Collection);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_38_Collection);
					xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_38_Collection);
					xamlType = xamlUserType;
					break;
				}
			case 39: // System.Collections.IList
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_39_IList);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 40: // Microsoft.Xaml.Interactivity.DataTriggerBehavior
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Trigger"));
					xamlUserType.Activator = new Activator(Activate_40_DataTriggerBehavior);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_40_DataTriggerBehavior);
					xamlUserType.SetContentPropertyName("Microsoft.Xaml.Interactivity.Trigger.Actions");
					xamlUserType.AddMemberName("Binding");
					xamlUserType.AddMemberName("Value");
					xamlUserType.AddMemberName("ComparisonCondition");
					xamlType = xamlUserType;
					break;
				}
			case 41: // Microsoft.Xaml.Interactivity.Trigger
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_41_Trigger);
					xamlUserType.SetContentPropertyName("Microsoft.Xaml.Interactivity.Trigger.Actions");
					xamlUserType.AddMemberName("Actions");
					xamlType = xamlUserType;
					break;
				}
			case 42: // Microsoft.Xaml.Interactivity.Behavior
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_42_Behavior);
					xamlUserType.AddMemberName("AssociatedObject");
					xamlType = xamlUserType;
					break;
				}
			case 43: // Microsoft.Xaml.Interactivity.ActionCollection
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObjectCollection"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_43_ActionCollection);
					xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_43_ActionCollection);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 44: // Microsoft.Xaml.Interactivity.ComparisonConditionType
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_44_ComparisonConditionType);
					xamlUserType.AddEnumValue("Equal", global::Microsoft.Xaml.Interactivity.ComparisonConditionType.Equal);
					xamlUserType.AddEnumValue("NotEqual", global::Microsoft.Xaml.Interactivity.ComparisonConditionType.NotEqual);
					xamlUserType.AddEnumValue("LessThan", global::Microsoft.Xaml.Interactivity.ComparisonConditionType.LessThan);
					xamlUserType.AddEnumValue("LessThanOrEqual", global::Microsoft.Xaml.Interactivity.ComparisonConditionType.LessThanOrEqual);
					xamlUserType.AddEnumValue("GreaterThan", global::Microsoft.Xaml.Interactivity.ComparisonConditionType.GreaterThan);
					xamlUserType.AddEnumValue("GreaterThanOrEqual", global::Microsoft.Xaml.Interactivity.ComparisonConditionType.GreaterThanOrEqual);
					xamlType = xamlUserType;
					break;
				}
			case 45: // Microsoft.Xaml.Interactivity.EventTriggerBehavior
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Trigger"));
					xamlUserType.Activator = new Activator(Activate_45_EventTriggerBehavior);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_45_EventTriggerBehavior);
					xamlUserType.SetContentPropertyName("Microsoft.Xaml.Interactivity.Trigger.Actions");
					xamlUserType.AddMemberName("EventName");
					xamlUserType.AddMemberName("SourceObject");
					xamlType = xamlUserType;
					break;
				}
			case 46: // Microsoft.Xaml.Interactivity.InvokeCommandAction
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					xamlUserType.Activator = new Activator(Activate_46_InvokeCommandAction);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_46_InvokeCommandAction);
					xamlUserType.AddMemberName("Command");
					xamlUserType.AddMemberName("CommandParameter");
					xamlUserType.AddMemberName("InputConverter");
					xamlUserType.AddMemberName("InputConverterParameter");
					xamlUserType.AddMemberName("InputConverterLanguage");
					xamlType = xamlUserType;
					break;
				}
			case 47: // System.Windows.Input.ICommand
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_47_ICommand);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 48:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 49: // Microsoft.Xaml.Interactivity.ChangePropertyAction
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					xamlUserType.Activator = new Activator(Activate_49_ChangePropertyAction);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_49_ChangePropertyAction);
					xamlUserType.AddMemberName("TargetObject");
					xamlUserType.AddMemberName("PropertyName");
					xamlUserType.AddMemberName("Value");
					xamlType = xamlUserType;
					break;
				}
			case 50:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 51: // CommunityToolkit.WinUI.UI.Controls.DataGridTextColumn
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn"));
					xamlUserType.Activator = new Activator(Activate_51_DataGridTextColumn);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_51_DataGridTextColumn);
					xamlUserType.AddMemberName("FontFamily");
					xamlUserType.AddMemberName("FontSize");
					xamlUserType.AddMemberName("FontStyle");
					xamlUserType.AddMemberName("FontWeight");
					xamlUserType.AddMemberName("Foreground");
					xamlType = xamlUserType;
					break;
				}
			case 52: // CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridColumn"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_52_DataGridBoundColumn);
					xamlUserType.AddMemberName("Binding");
					xamlUserType.AddMemberName("ElementStyle");
					xamlUserType.AddMemberName("ClipboardContentBinding");
					xamlUserType.AddMemberName("EditingElementStyle");
					xamlType = xamlUserType;
					break;
				}
			case 53:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 54: // Windows.UI.Text.FontStyle
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_54_FontStyle);
					xamlUserType.AddEnumValue("Normal", global::Windows.UI.Text.FontStyle.Normal);
					xamlUserType.AddEnumValue("Oblique", global::Windows.UI.Text.FontStyle.Oblique);
					xamlUserType.AddEnumValue("Italic", global::Windows.UI.Text.FontStyle.Italic);
					xamlType = xamlUserType;
					break;
				}
			case 55: // FontWeight
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_55_FontWeight);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 56: // CommunityToolkit.WinUI.UI.Controls.DataGridCell
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
					xamlUserType.Activator = new Activator(Activate_56_DataGridCell);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_56_DataGridCell);
					xamlUserType.AddMemberName("IsValid");
					xamlType = xamlUserType;
					break;
				}
			case 57:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 58: // Microsoft.UI.Xaml.Controls.ProgressRing
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
					xamlUserType.Activator = new Activator(Activate_58_ProgressRing);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_58_ProgressRing);
					xamlUserType.AddMemberName("IsActive");
					xamlUserType.AddMemberName("IsIndeterminate");
					xamlUserType.AddMemberName("Maximum");
					xamlUserType.AddMemberName("Minimum");
					xamlUserType.AddMemberName("TemplateSettings");
					xamlUserType.AddMemberName("Value");
					xamlType = xamlUserType;
					break;
				}
			case 59: // Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_59_ProgressRingTemplateSettings);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 60: // Elravik.AddrBKMgr.Views.AddressBookView
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Elravik.WinUI.Controls.View"));
					xamlUserType.Activator = new Activator(Activate_60_AddressBookView);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_60_AddressBookView);
					xamlUserType.AddMemberName("ViewModel");
					xamlUserType.SetIsLocalType();
					xamlType = xamlUserType;
					break;
				}
			case 61: // Elravik.AddrBKMgr.ViewModels.AddressBookViewModel
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_61_AddressBookViewModel);
					xamlUserType.SetIsReturnTypeStub();
					xamlUserType.SetIsLocalType();
					xamlType = xamlUserType;
					break;
				}
			case 62: // CommunityToolkit.Mvvm.ComponentModel.ObservableObject
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_62_ObservableObject);
					xamlType = xamlUserType;
					break;
				}
			case 63: // Elravik.AddrBKMgr.CommonColumns.DataGridComboBoxColumn
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.DataGridBoundColumn"));
					xamlUserType.Activator = new Activator(Activate_63_DataGridComboBoxColumn);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_63_DataGridComboBoxColumn);
					xamlUserType.AddMemberName("ItemsSource");
					xamlUserType.AddMemberName("DisplayMemberPath");
					xamlUserType.AddMemberName("FontFamily");
					xamlUserType.AddMemberName("FontSize");
					xamlUserType.AddMemberName("FontStyle");
					xamlUserType.AddMemberName("FontWeight");
					xamlUserType.AddMemberName("Foreground");
					xamlType = xamlUserType;
					break;
				}
			case 64: // Elravik.AddrBKMgr.Views.DataDesignView
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Elravik.WinUI.Controls.View"));
					xamlUserType.Activator = new Activator(Activate_64_DataDesignView);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_64_DataDesignView);
					xamlUserType.AddMemberName("ViewModel");
					xamlUserType.SetIsLocalType();
					xamlType = xamlUserType;
					break;
				}
			case 65: // Elravik.AddrBKMgr.ViewModels.DataDesignViewModel
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_65_DataDesignViewModel);
					xamlUserType.SetIsReturnTypeStub();
					xamlUserType.SetIsLocalType();
					xamlType = xamlUserType;
					break;
				}
			case 66: // CommunityToolkit.WinUI.Controls.SettingsCard
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ButtonBase"));
					xamlUserType.Activator = new Activator(Activate_66_SettingsCard);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_66_SettingsCard);
					xamlUserType.AddMemberName("HeaderIcon");
					xamlUserType.AddMemberName("Header");
					xamlUserType.AddMemberName("Description");
					xamlUserType.AddMemberName("ActionIcon");
					xamlUserType.AddMemberName("ActionIconToolTip");
					xamlUserType.AddMemberName("IsClickEnabled");
					xamlUserType.AddMemberName("ContentAlignment");
					xamlUserType.AddMemberName("IsActionIconVisible");
					xamlType = xamlUserType;
					break;
				}
			case 67:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 68:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 69: // CommunityToolkit.WinUI.Controls.ContentAlignment
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_69_ContentAlignment);
					xamlUserType.AddEnumValue("Right", global::CommunityToolkit.WinUI.Controls.ContentAlignment.Right);
					xamlUserType.AddEnumValue("Left", global::CommunityToolkit.WinUI.Controls.ContentAlignment.Left);
					xamlUserType.AddEnumValue("Vertical", global::CommunityToolkit.WinUI.Controls.ContentAlignment.Vertical);
					xamlType = xamlUserType;
					break;
				}
			case 70: // CommunityToolkit.WinUI.Controls.BitmapIconExtension
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
					xamlUserType.Activator = new Activator(Activate_70_BitmapIconExtension);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_70_BitmapIconExtension);
					xamlUserType.AddMemberName("Source");
					xamlUserType.AddMemberName("ShowAsMonochrome");
					xamlUserType.SetIsMarkupExtension();
					xamlType = xamlUserType;
					break;
				}
			case 71:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 72: // Uri
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_72_Uri);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 73: // FontIconExtension
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension"));
					xamlUserType.Activator = new Activator(Activate_73_FontIconExtension);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_73_FontIconExtension);
					xamlUserType.AddMemberName("Glyph");
					xamlUserType.AddMemberName("FontFamily");
					xamlUserType.SetIsMarkupExtension();
					xamlType = xamlUserType;
					break;
				}
			case 74: // CommunityToolkit.WinUI.TextIconExtension
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_74_TextIconExtension);
					xamlUserType.AddMemberName("FontSize");
					xamlUserType.AddMemberName("FontWeight");
					xamlUserType.AddMemberName("FontStyle");
					xamlUserType.AddMemberName("Foreground");
					xamlUserType.AddMemberName("IsTextScaleFactorEnabled");
					xamlUserType.AddMemberName("MirroredWhenRightToLeft");
					xamlUserType.SetIsMarkupExtension();
					xamlType = xamlUserType;
					break;
				}
			case 75: // Elravik.AddrBKMgr.Views.SettingsView
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Elravik.WinUI.Controls.View"));
					xamlUserType.Activator = new Activator(Activate_75_SettingsView);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_75_SettingsView);
					xamlUserType.AddMemberName("ViewModel");
					xamlUserType.SetIsLocalType();
					xamlType = xamlUserType;
					break;
				}
			case 76: // Elravik.AddrBKMgr.ViewModels.SettingsViewModel
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_76_SettingsViewModel);
					xamlUserType.SetIsReturnTypeStub();
					xamlUserType.SetIsLocalType();
					xamlType = xamlUserType;
					break;
				}
			case 77: // Elravik.WinUI.Controls.ViewPageHandlerAttachedProperty
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					xamlUserType.Activator = new Activator(Activate_77_ViewPageHandlerAttachedProperty);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_77_ViewPageHandlerAttachedProperty);
					xamlUserType.AddMemberName("AutoWire");
					xamlType = xamlUserType;
					break;
				}
			case 78:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 79: // Elravik.WinUI.Controls.WindowStateAttachedProperty
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_79_WindowStateAttachedProperty);
					xamlUserType.AddMemberName("AutoWire");
					xamlType = xamlUserType;
					break;
				}
			case 80: // Microsoft.UI.Xaml.Controls.NavigationView
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
					xamlUserType.Activator = new Activator(Activate_80_NavigationView);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_80_NavigationView);
					xamlUserType.AddMemberName("PaneDisplayMode");
					xamlUserType.AddMemberName("IsTitleBarAutoPaddingEnabled");
					xamlUserType.AddMemberName("IsBackEnabled");
					xamlUserType.AddMemberName("MenuItemsSource");
					xamlUserType.AddMemberName("SelectedItem");
					xamlUserType.AddMemberName("AlwaysShowHeader");
					xamlUserType.AddMemberName("AutoSuggestBox");
					xamlUserType.AddMemberName("CompactModeThresholdWidth");
					xamlUserType.AddMemberName("CompactPaneLength");
					xamlUserType.AddMemberName("ContentOverlay");
					xamlUserType.AddMemberName("DisplayMode");
					xamlUserType.AddMemberName("ExpandedModeThresholdWidth");
					xamlUserType.AddMemberName("FooterMenuItems");
					xamlUserType.AddMemberName("FooterMenuItemsSource");
					xamlUserType.AddMemberName("Header");
					xamlUserType.AddMemberName("HeaderTemplate");
					xamlUserType.AddMemberName("IsBackButtonVisible");
					xamlUserType.AddMemberName("IsPaneOpen");
					xamlUserType.AddMemberName("IsPaneToggleButtonVisible");
					xamlUserType.AddMemberName("IsPaneVisible");
					xamlUserType.AddMemberName("IsSettingsVisible");
					xamlUserType.AddMemberName("MenuItemContainerStyle");
					xamlUserType.AddMemberName("MenuItemContainerStyleSelector");
					xamlUserType.AddMemberName("MenuItemTemplate");
					xamlUserType.AddMemberName("MenuItemTemplateSelector");
					xamlUserType.AddMemberName("MenuItems");
					xamlUserType.AddMemberName("OpenPaneLength");
					xamlUserType.AddMemberName("OverflowLabelMode");
					xamlUserType.AddMemberName("PaneCustomContent");
					xamlUserType.AddMemberName("PaneFooter");
					xamlUserType.AddMemberName("PaneHeader");
					xamlUserType.AddMemberName("PaneTitle");
					xamlUserType.AddMemberName("PaneToggleButtonStyle");
					xamlUserType.AddMemberName("SelectionFollowsFocus");
					xamlUserType.AddMemberName("SettingsItem");
					xamlUserType.AddMemberName("ShoulderNavigationEnabled");
					xamlUserType.AddMemberName("TemplateSettings");
					xamlType = xamlUserType;
					break;
				}
			case 81: // Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_81_NavigationViewPaneDisplayMode);
					xamlUserType.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
					xamlUserType.AddEnumValue("Left", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
					xamlUserType.AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
					xamlUserType.AddEnumValue("LeftCompact", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
					xamlUserType.AddEnumValue("LeftMinimal", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
					xamlType = xamlUserType;
					break;
				}
			case 82:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 83: // Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_83_NavigationViewDisplayMode);
					xamlUserType.AddEnumValue("Minimal", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
					xamlUserType.AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
					xamlUserType.AddEnumValue("Expanded", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
					xamlType = xamlUserType;
					break;
				}
			case 84: // IList
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_84_IList);
					xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_84_IList);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 85: // Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_85_NavigationViewBackButtonVisible);
					xamlUserType.AddEnumValue("Collapsed", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
					xamlUserType.AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
					xamlUserType.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
					xamlType = xamlUserType;
					break;
				}
			case 86:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 87:
				{
					xamlType = new XamlSystemBaseType(typeName, userType);
					break;
				}
			case 88: // Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_88_NavigationViewOverflowLabelMode);
					xamlUserType.AddEnumValue("MoreLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
					xamlUserType.AddEnumValue("NoLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
					xamlType = xamlUserType;
					break;
				}
			case 89: // Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_89_NavigationViewSelectionFollowsFocus);
					xamlUserType.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
					xamlUserType.AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
					xamlType = xamlUserType;
					break;
				}
			case 90: // Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_90_NavigationViewShoulderNavigationEnabled);
					xamlUserType.AddEnumValue("WhenSelectionFollowsFocus", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
					xamlUserType.AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
					xamlUserType.AddEnumValue("Never", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
					xamlType = xamlUserType;
					break;
				}
			case 91: // Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_91_NavigationViewTemplateSettings);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
			case 92: // Microsoft.UI.Xaml.Thickness
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_92_Thickness);
					xamlUserType.AddMemberName("Left");
					xamlUserType.AddMemberName("Top");
					xamlUserType.AddMemberName("Right");
					xamlUserType.AddMemberName("Bottom");
					xamlType = xamlUserType;
					break;
				}
			case 93: // Microsoft.UI.Xaml.CornerRadius
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_93_CornerRadius);
					xamlUserType.AddMemberName("TopLeft");
					xamlUserType.AddMemberName("TopRight");
					xamlUserType.AddMemberName("BottomRight");
					xamlUserType.AddMemberName("BottomLeft");
					xamlType = xamlUserType;
					break;
				}
			case 94: // Elravik.AddrBKMgr.Views.ShellView
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
					xamlUserType.Activator = new Activator(Activate_94_ShellView);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_94_ShellView);
					xamlUserType.AddMemberName("ViewModel");
					xamlUserType.SetIsLocalType();
					xamlType = xamlUserType;
					break;
				}
			case 95: // Elravik.AddrBKMgr.ViewModels.ShellViewModel
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_95_ShellViewModel);
					xamlUserType.SetIsReturnTypeStub();
					xamlUserType.SetIsLocalType();
					xamlType = xamlUserType;
					break;
				}
			case 96: // TreeViewNode
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					xamlUserType.Activator = new Activator(Activate_96_TreeViewNode);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_96_TreeViewNode);
					xamlUserType.AddMemberName("Children");
					xamlUserType.AddMemberName("Content");
					xamlUserType.AddMemberName("Depth");
					xamlUserType.AddMemberName("HasChildren");
					xamlUserType.AddMemberName("HasUnrealizedChildren");
					xamlUserType.AddMemberName("IsExpanded");
					xamlUserType.AddMemberName("Parent");
					xamlUserType.SetIsBindable();
					xamlType = xamlUserType;
					break;
				}
			case 97: // IList
				{
					XamlUserType xamlUserType = new XamlUserType(this, typeName, userType, null);
					xamlUserType.StaticInitializer = new StaticInitializer(StaticInitializer_97_IList);
					xamlUserType.CollectionAdd = new AddToCollection(VectorAdd_97_IList);
					xamlUserType.SetIsReturnTypeStub();
					xamlType = xamlUserType;
					break;
				}
		}
		return xamlType;
	}
}
}
