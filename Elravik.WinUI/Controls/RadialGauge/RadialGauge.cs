/*
 * Draws a dial gauge entirely in code on top of named template parts. OnApplyTemplate looks the
 * parts up, hooks size, theme and unload events, and calls ReDraw, which rebuilds every piece of
 * geometry in a fixed order. All geometry shares one frame: a centre at (Width/2, Width/2), and
 * angles taken from StartAngle and EndAngle, which are measured from twelve o'clock and turned
 * into screen trigonometry angles by adding angleOffset. Values map linearly from 0 to MaxValue
 * onto that sweep, so ticks, labels, the red zone, the value arc and the needle line up because
 * they read the same properties. Each dependency property's callback redraws only the pieces that
 * read it, and waits until the template has supplied the part it checks.
 */
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.Linq;
using Windows.Foundation;

namespace Elravik.WinUI.Controls.RadialGauge;
/// <summary>
/// The names declared here are the keys that OnApplyTemplate passes to GetTemplateChild, so each
/// element in the control template must carry the matching x:Name.
/// </summary>
[TemplatePart(Name = ContainerPartName, Type = typeof(Grid))]
[TemplatePart(Name = BorderPartName, Type = typeof(Microsoft.UI.Xaml.Shapes.Ellipse))]
[TemplatePart(Name = ScalePartName, Type = typeof(Microsoft.UI.Xaml.Shapes.Path))]
[TemplatePart(Name = ScaleInnerPartName, Type = typeof(Microsoft.UI.Xaml.Shapes.Path))]
[TemplatePart(Name = ValueScalePartName, Type = typeof(Microsoft.UI.Xaml.Shapes.Path))]
[TemplatePart(Name = ScaleRedLinePartName, Type = typeof(Microsoft.UI.Xaml.Shapes.Path))]
[TemplatePart(Name = TicksPartName, Type = typeof(Microsoft.UI.Xaml.Shapes.Path))]
[TemplatePart(Name = NeedlePartName, Type = typeof(Microsoft.UI.Xaml.Shapes.Rectangle))]
[TemplatePart(Name = UnitPartName, Type = typeof(TextBlock))]
[TemplatePart(Name = ValuePartName, Type = typeof(TextBlock))]
[TemplatePart(Name = LabelsPartName, Type = typeof(Grid))]
[TemplatePart(Name = UnitValueContainerPartName, Type = typeof(StackPanel))]
[TemplatePart(Name = NeedleCenterPartName, Type = typeof(Microsoft.UI.Xaml.Shapes.Ellipse))]
public sealed class RadialGauge : Control
{
    /// <summary>
    /// Each part name below is paired with a field that OnApplyTemplate fills from the template.
    /// The Draw methods dereference these fields with the null-forgiving operator, so ReDraw needs
    /// every part to be present in the template.
    /// </summary>
    private const string ContainerPartName = "PART_Container";
    private Grid? container;

    private const string BorderPartName = "PART_Border";
    private Microsoft.UI.Xaml.Shapes.Path? border;

    /// <summary>
    /// The template must use this exact name. OnApplyTemplate casts the element to Path, and
    /// DrawNeedleCentre gives it an EllipseGeometry as the hub under the needle's pivot.
    /// </summary>
    private const string NeedleCenterPartName = "PART_NeedCentre";
    private Microsoft.UI.Xaml.Shapes.Path? needleCenter;

    private const string ScalePartName = "PART_Scale";
    /// <summary>
    /// Outer scale arc. DrawScale sets its StrokeThickness, and DrawRedline reads that thickness
    /// back to place the red zone just inside it.
    /// </summary>
    private Microsoft.UI.Xaml.Shapes.Path? scale;

    private const string ScaleInnerPartName = "PART_Scale_Inner";
    private Microsoft.UI.Xaml.Shapes.Path? scaleInner;

    private const string ValueScalePartName = "PART_ValueScale";
    /// <summary>
    /// Arc that grows from the start of the sweep to the current Value. It is drawn at its own
    /// radius, set by ValueScalePadding.
    /// </summary>
    private Microsoft.UI.Xaml.Shapes.Path? valueScale;

    private const string ScaleRedLinePartName = "PART_ScaleRedLine";
    private Microsoft.UI.Xaml.Shapes.Path? scaleRedLine;

    private const string TicksPartName = "PART_Ticks";
    /// <summary>
    /// One Path holds every tick as a LineGeometry inside a GeometryGroup, so all the ticks share
    /// one stroke brush.
    /// </summary>
    private Microsoft.UI.Xaml.Shapes.Path? ticks;

    private const string NeedlePartName = "PART_Needle";
    /// <summary>
    /// The needle is a Rectangle that stands upright above the gauge centre. A RotateTransform
    /// turns it about its bottom edge.
    /// </summary>
    private Microsoft.UI.Xaml.Shapes.Rectangle? needle;

    private const string UnitPartName = "PART_Unit";
    private TextBlock? unit;

    private const string ValuePartName = "PART_Value";
    /// <summary>
    /// TextBlock for the numeric readout. Inside DrawUnit, the parameter of the same name hides
    /// this field.
    /// </summary>
    private TextBlock? value;

    private const string LabelsPartName = "PART_Labels";
    /// <summary>
    /// Holds the tick-number TextBlocks and the min, mid and max text labels, each one placed by
    /// its Margin from the grid's top-left corner. DrawTickLabels empties the grid before it
    /// refills it.
    /// </summary>
    private Grid? labels;

    private const string UnitValueContainerPartName = "PART_UnitValueContainer";
    private StackPanel? unitValueContainer;

    /// <summary>
    /// The min, max and mid label TextBlocks now in the labels grid, so that a redraw of one
    /// replaces it and DrawTickLabels can put them back after clearing the grid.
    /// </summary>
    private TextBlock? minLabelBlock;
    private TextBlock? maxLabelBlock;
    private TextBlock? midLabelBlock;

    /// <summary>
    /// Gauge angles count from twelve o'clock. Screen trigonometry counts from the +x axis and,
    /// because y points down, grows clockwise. Adding 270 converts one to the other: the default
    /// StartAngle -130 becomes 140 degrees, which is lower left, and EndAngle 130 becomes 400,
    /// which is lower right past a full turn.
    /// </summary>
    private const int angleOffset = 270;
    /// <summary>
    /// DrawNeedle creates a new transform each time it runs. SetNeedleValue writes its Angle, so
    /// DrawNeedle must run before the first SetNeedleValue.
    /// </summary>
    RotateTransform? needleRotate;

    /// <summary>
    /// Captured on the UI thread in OnApplyTemplate, so that theme-change callbacks can marshal
    /// ReDraw back onto that thread.
    /// </summary>
    private DispatcherQueue? dispatcherQueue;
    /// <summary>
    /// Measured in degrees from twelve o'clock, with clockwise as positive. Together with the
    /// default EndAngle of 130, the default -130 gives a 260-degree sweep with its gap at the
    /// bottom. Any change triggers a full ReDraw once the template is applied.
    /// </summary>
    public static DependencyProperty StartAngleProperty = DependencyProperty.Register(nameof(StartAngle), typeof(int), typeof(RadialGauge), new PropertyMetadata(-130, OnStartAngleChanged));
    public int StartAngle { 
        get => (int)GetValue(StartAngleProperty);
        set => SetValue(StartAngleProperty, value);
    }

    /// <summary>
    /// Every arc is drawn clockwise from StartAngle to this angle, so the sweep is EndAngle minus
    /// StartAngle. Ticks and labels divide that difference as an int.
    /// </summary>
    public static DependencyProperty EndAngleProperty = DependencyProperty.Register(nameof(EndAngle), typeof(int), typeof(RadialGauge), new PropertyMetadata(130, OnEndAngleChanged));
    public int EndAngle { 
        get => (int)GetValue(EndAngleProperty);
        set => SetValue(EndAngleProperty, value);
    }

    /// <summary>
    /// Gap between the border and the outer scale arc. The scale radius is Width/2 - BorderWidth -
    /// ScalePadding: with Width 200 and both values at 10, that is 80.
    /// </summary>
    public static DependencyProperty ScalePaddingProperty = DependencyProperty.Register(nameof(ScalePadding), typeof(double), typeof(RadialGauge), new PropertyMetadata(10.0, OnScalePaddingChanged));
    public double ScalePadding {
        get => (double)GetValue(ScalePaddingProperty);
        set => SetValue(ScalePaddingProperty, value);
    }

    /// <summary>
    /// Stroke thickness of the border path. It is also subtracted from the radius of every scale,
    /// tick and label ring, so widening it shrinks everything inside.
    /// </summary>
    public static DependencyProperty BorderWidthProperty = DependencyProperty.Register(nameof(BorderWidth), typeof(double), typeof(RadialGauge), new PropertyMetadata(10.0, OnBorderWidthChanged));
    public double BorderWidth { 
        get => (double)GetValue(BorderWidthProperty);
        set => SetValue(BorderWidthProperty, value);
    }

    /// <summary>
    /// When false, DrawTicks adds no lines and leaves an empty GeometryGroup.
    /// </summary>
    public static DependencyProperty MajorTicksProperty = DependencyProperty.Register(nameof(MajorTicks), typeof(bool), typeof(RadialGauge), new PropertyMetadata(true, OnMajorTicksChanged));
    public bool MajorTicks { 
        get => (bool)GetValue(MajorTicksProperty);
        set => SetValue(MajorTicksProperty, value);
    }

    /// <summary>
    /// Value distance between major ticks and between numeric labels. At the default of 0,
    /// DrawTicks returns before drawing anything.
    /// </summary>
    public static DependencyProperty MajorTicksSpacingProperty = DependencyProperty.Register(nameof(MajorTicksSpacing), typeof(double), typeof(RadialGauge), new PropertyMetadata(0.0, OnMajorTicksSpacingChanged));
    public double MajorTicksSpacing {
        get => (double)GetValue(MajorTicksSpacingProperty);
        set => SetValue(MajorTicksSpacingProperty, value);
    }

    /// <summary>
    /// Top of the scale; the bottom is always 0. At the default of 0, DrawTicks returns early and
    /// the needle stays at StartAngle, because SetNeedleValue only scales the value when MaxValue
    /// is positive.
    /// </summary>
    public static DependencyProperty MaxValueProperty = DependencyProperty.Register(nameof(MaxValue), typeof(double), typeof(RadialGauge), new PropertyMetadata(0.0, OnMaxValueChanged));
    public double MaxValue { 
        get => (double)GetValue(MaxValueProperty);
        set => SetValue(MaxValueProperty, value);
    }

    public static DependencyProperty MinorTicksProperty = DependencyProperty.Register(nameof(MinorTicks), typeof(bool), typeof(RadialGauge), new PropertyMetadata(true, OnMinorTicksChanged));
    public bool MinorTicks {
        get => (bool)GetValue(MinorTicksProperty);
        set => SetValue(MinorTicksProperty, value);
    }

    /// <summary>
    /// Value distance between minor ticks. It should divide MajorTicksSpacing, because DrawTicks
    /// counts minor steps per major step with integer division.
    /// </summary>
    public static DependencyProperty MinorTicksSpacingProperty = DependencyProperty.Register(nameof(MinorTicksSpacing), typeof(double), typeof(RadialGauge), new PropertyMetadata(0.0, OnMinorTicksSpacingChanged));
    public double MinorTicksSpacing { 
        get => (double)GetValue(MinorTicksSpacingProperty);
        set => SetValue(MinorTicksSpacingProperty, value);
    }

    /// <summary>
    /// Gates DrawValue. When this is false, the readout TextBlock keeps whatever it last showed.
    /// </summary>
    public static DependencyProperty ValueLabelsProperty = DependencyProperty.Register(nameof(ValueLabels), typeof(bool), typeof(RadialGauge), new PropertyMetadata(true, OnValueLabelsChanged));
    public bool ValueLabels {
        get => (bool)GetValue(ValueLabelsProperty);
        set => SetValue(ValueLabelsProperty, value);
    }

    /// <summary>
    /// Drives both the needle and the value arc. Its callback rotates the needle and refreshes the
    /// readout text.
    /// </summary>
    public static DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double), typeof(RadialGauge), new PropertyMetadata(0.0, OnValueChanged));
    public double Value {
        get => (double)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public static DependencyProperty UnitProperty = DependencyProperty.Register(nameof(Unit), typeof(string), typeof(RadialGauge), new PropertyMetadata(string.Empty, OnUnitChanged));
    public string Unit { 
        get => (string)GetValue(UnitProperty); 
        set => SetValue(UnitProperty, value);
    }

    /// <summary>
    /// Applied as the bottom margin of the unit and value StackPanel, which lifts the readout by
    /// this many units.
    /// </summary>
    public static DependencyProperty UnitPaddingProperty = DependencyProperty.Register(nameof(UnitPadding), typeof(double), typeof(RadialGauge), new PropertyMetadata(30.0, OnUnitPaddingChanged));
    public double UnitPadding {
        get { return (double)GetValue(UnitPaddingProperty); }
        set { SetValue(UnitPaddingProperty, value); }
    }

    /// <summary>
    /// Given in the same units as Value. DrawRedline maps it to an angle through MaxValue, so with
    /// MaxValue 100, a start of 80 and an end of 100 paint the last fifth of the sweep.
    /// </summary>
    public static DependencyProperty RedLineStartValueProperty = DependencyProperty.Register(nameof(RedLineStartValue), typeof(double), typeof(RadialGauge), new PropertyMetadata(0.0, OnRedLineStartValueChanged));
    public double RedLineStartValue {
        get { return (double)GetValue(RedLineStartValueProperty); }
        set { SetValue(RedLineStartValueProperty, value); }
    }

    public static DependencyProperty RedLineEndValueProperty = DependencyProperty.Register(nameof(RedLineEndValue), typeof(double), typeof(RadialGauge), new PropertyMetadata(0.0, OnRedLineEndValueChanged));
    public double RedLineEndValue {
        get { return (double)GetValue(RedLineEndValueProperty); }
        set { SetValue(RedLineEndValueProperty, value); }  
    }

    /// <summary>
    /// Ticks run inward from the outer scale radius by this length, so a longer tick reaches
    /// further toward the centre.
    /// </summary>
    public static DependencyProperty MajorTickLengthProperty = DependencyProperty.Register(nameof(MajorTickLength), typeof(double), typeof(RadialGauge), new PropertyMetadata(10.0, OnMajorTickLengthChanged));
    public double MajorTickLength {
        get { return (double)GetValue(MajorTickLengthProperty); }
        set { SetValue(MajorTickLengthProperty, value); }
    }

    public static DependencyProperty MinorTickLengthProperty = DependencyProperty.Register(nameof(MinorTickLength), typeof(double), typeof(RadialGauge), new PropertyMetadata(5.0, OnMinorTickLengthChanged));
    public double MinorTickLength { 
        get { return (double)GetValue(MinorTickLengthProperty); }
        set { SetValue(MinorTickLengthProperty, value); }
    }

    public static DependencyProperty ScaleWidthProperty = DependencyProperty.Register(nameof(ScaleWidth), typeof(double), typeof(RadialGauge), new PropertyMetadata(2.0, OnScaleWidthChanged));
    public double ScaleWidth {
        get { return (double)GetValue(ScaleWidthProperty); }
        set { SetValue(ScaleWidthProperty, value); }
    }

    /// <summary>
    /// Also used as twice the rectangle's corner radius, which rounds both ends of the needle
    /// fully.
    /// </summary>
    public static DependencyProperty NeedleWidthProperty = DependencyProperty.Register(nameof(NeedleWidth), typeof(double), typeof(RadialGauge), new PropertyMetadata(5.0, OnNeedleWidthChanged));
    public double NeedleWidth {
        get { return (double)GetValue(NeedleWidthProperty); }
        set { SetValue(NeedleWidthProperty, value); }
    }

    /// <summary>
    /// Distance from the pivot at the gauge centre to the needle tip.
    /// </summary>
    public static DependencyProperty NeedleLengthProperty = DependencyProperty.Register(nameof(NeedleLength), typeof(double), typeof(RadialGauge), new PropertyMetadata(100.0, OnNeedleLengthChanged));
    public double NeedleLength {
        get { return (double)GetValue(NeedleLengthProperty); }
        set { SetValue(NeedleLengthProperty, value); }
    }

    /// <summary>
    /// A PropertyMetadata default is one object shared by every gauge that keeps it, so this
    /// SolidColorBrush instance is common to all such gauges.
    /// </summary>
    public static DependencyProperty NeedleBrushProperty = DependencyProperty.Register(nameof(NeedleBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.Red), OnNeedleBrushChanged));
    public Brush NeedleBrush {
        get { return (Brush)GetValue(NeedleBrushProperty); }
        set { SetValue(NeedleBrushProperty, value); }
    }

    /// <summary>
    /// Diameter of the hub drawn at the gauge centre. DrawNeedleCentre halves it to get the
    /// EllipseGeometry radii.
    /// </summary>
    public static DependencyProperty NeedleCentreDiameterProperty = DependencyProperty.Register(nameof(NeedleCentreDiameter), typeof(double), typeof(RadialGauge), new PropertyMetadata(10.0, OnNeedleCentreDiameterChanged));
    public double NeedleCentreDiameter {
        get { return (double)GetValue(NeedleCentreDiameterProperty); }
        set { SetValue(NeedleCentreDiameterProperty, value); }
    }

    public static DependencyProperty NeedleCentreBrushProperty = DependencyProperty.Register(nameof(NeedleCentreBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.Red), OnNeedleCentreBrushChanged));
    public Brush NeedleCentreBrush {
        get { return (Brush)GetValue(NeedleCentreBrushProperty); }
        set { SetValue(NeedleCentreBrushProperty, value); }
    }

    public static DependencyProperty ScaleBrushProperty = DependencyProperty.Register(nameof(ScaleBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.White), OnScaleBrushChanged));
    public Brush ScaleBrush {
        get { return (Brush)GetValue(ScaleBrushProperty); }
        set { SetValue(ScaleBrushProperty, value); }
    }

    /// <summary>
    /// Extra gap between the outer scale and the inner scale. It also pushes the flat bottom of a
    /// cut-off border lower and moves the label ring inward.
    /// </summary>
    public static DependencyProperty ScaleInnerPaddingProperty = DependencyProperty.Register(nameof(ScaleInnerPadding), typeof(double), typeof(RadialGauge), new PropertyMetadata(10.0, OnScaleInnerPaddingChanged));
    public double ScaleInnerPadding { 
        get { return (double)GetValue(ScaleInnerPaddingProperty); }
        set { SetValue(ScaleInnerPaddingProperty, value); }
    }

    public static DependencyProperty ScaleInnerWidthProperty = DependencyProperty.Register(nameof(ScaleInnerWidth), typeof(double), typeof(RadialGauge), new PropertyMetadata(2.0, OnScaleInnerWidthChanged));
    public double ScaleInnerWidth { 
        get { return (double)GetValue(ScaleInnerWidthProperty); }
        set { SetValue(ScaleInnerWidthProperty, value); }
    }

    public static DependencyProperty ScaleInnerBrushProperty = DependencyProperty.Register(nameof(ScaleInnerBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.White), OnScaleInnerBrushChanged));
    public Brush ScaleInnerBrush {
        get { return (Brush)GetValue(ScaleInnerBrushProperty); }
        set { SetValue(ScaleInnerBrushProperty, value); }
    }

    public static DependencyProperty ValueScaleWidthProperty = DependencyProperty.Register(nameof(ValueScaleWidth), typeof(double), typeof(RadialGauge), new PropertyMetadata(10.0, OnValueScaleWidthChanged));
    public double ValueScaleWidth { 
        get { return (double)GetValue(ValueScaleWidthProperty); }
        set { SetValue(ValueScaleWidthProperty, value); }
    }

    /// <summary>
    /// Measured from the border on its own, not from the outer scale: the radius is Width/2 -
    /// BorderWidth - ValueScalePadding, which is 75 with Width 200 and the defaults.
    /// </summary>
    public static DependencyProperty ValueScalePaddingProperty = DependencyProperty.Register(nameof(ValueScalePadding), typeof(double), typeof(RadialGauge), new PropertyMetadata(15.0, OnValueScalePaddingChanged));
    public double ValueScalePadding { 
        get { return (double)GetValue(ValueScalePaddingProperty); }
        set { SetValue(ValueScalePaddingProperty, value); }
    }
    
    /// <summary>
    /// Transparent by default, so the value arc is invisible until a brush is assigned.
    /// </summary>
    public static DependencyProperty ValueScaleBrushProperty = DependencyProperty.Register(nameof(ValueScaleBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.Transparent), OnValueScaleBrushChanged));
    public Brush ValueScaleBrush { 
        get { return (Brush)GetValue(ValueScaleBrushProperty); }
        set { SetValue(ValueScaleBrushProperty, value); }
    }

    public static DependencyProperty LabelFontSizeProperty = DependencyProperty.Register(nameof(LabelFontSize), typeof(double), typeof(RadialGauge), new PropertyMetadata(12.0, OnLabelFontSizeChanged));
    public double LabelFontSize { 
        get { return (double)GetValue(LabelFontSizeProperty); }
        set { SetValue(LabelFontSizeProperty, value); }
    }

    public static DependencyProperty LabelBrushProperty = DependencyProperty.Register(nameof(LabelBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.White), OnLabelBrushChanged));
    public Brush LabelBrush { 
        get { return (Brush)GetValue(LabelBrushProperty); }
        set { SetValue(LabelBrushProperty, value); }
    }

    /// <summary>
    /// Like the brush defaults, this FontFamily is created once and shared by every gauge that does
    /// not set its own.
    /// </summary>
    public static DependencyProperty LabelFontFamilyProperty = DependencyProperty.Register(nameof(LabelFontFamily), typeof(FontFamily), typeof(RadialGauge), new PropertyMetadata(new FontFamily("Segoe UI"), OnLabelFontFamilyChanged));
    public FontFamily LabelFontFamily { 
        get { return (FontFamily)GetValue(LabelFontFamilyProperty); }
        set { SetValue(LabelFontFamilyProperty, value); }
    }

    public static DependencyProperty UnitFontSizeProperty = DependencyProperty.Register(nameof(UnitFontSize), typeof(double), typeof(RadialGauge), new PropertyMetadata(12.0, OnUnitFontSizeChanged));
    public double UnitFontSize { 
        get { return (double)GetValue(UnitFontSizeProperty); }
        set { SetValue(UnitFontSizeProperty, value); }
    }

    public static DependencyProperty UnitBrushProperty = DependencyProperty.Register(nameof(UnitBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.White), OnUnitBrushChanged));
    public Brush UnitBrush { 
        get { return (Brush)GetValue(UnitBrushProperty); }
        set { SetValue(UnitBrushProperty, value); }
    }

    public static DependencyProperty UnitFontFamilyProperty = DependencyProperty.Register(nameof(UnitFontFamily), typeof(FontFamily), typeof(RadialGauge), new PropertyMetadata(new FontFamily("Segoe UI"), OnUnitFontFamilyChanged));
    public FontFamily UnitFontFamily { 
        get { return (FontFamily)GetValue(UnitFontFamilyProperty); } 
        set { SetValue(UnitFontFamilyProperty, value); }
    }

    public static DependencyProperty RedLineBrushProperty = DependencyProperty.Register(nameof(RedLineBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.Red), OnRedLineBrushChanged));
    public Brush RedLineBrush {
        get { return (Brush)GetValue(RedLineBrushProperty); }
        set { SetValue(RedLineBrushProperty, value); }
    }

    public static DependencyProperty TickBrushProperty = DependencyProperty.Register(nameof(TickBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.White), OnTickBrushChanged));
    public Brush TickBrush {
        get { return (Brush)GetValue(TickBrushProperty); }
        set { SetValue(TickBrushProperty, value); }
    }

    public static DependencyProperty ValueFontSizeProperty = DependencyProperty.Register(nameof(ValueFontSize), typeof(double), typeof(RadialGauge), new PropertyMetadata(12.0, OnValueFontSizeChanged));
    public double ValueFontSize { 
        get { return (double)GetValue(ValueFontSizeProperty); }
        set { SetValue(ValueFontSizeProperty, value); }
    }

    public static DependencyProperty ValueBrushProperty = DependencyProperty.Register(nameof(ValueBrush), typeof(Brush), typeof(RadialGauge), new PropertyMetadata(new SolidColorBrush(Colors.White), OnValueBrushChanged));
    public Brush ValueBrush { 
        get { return (Brush)GetValue(ValueBrushProperty); }
        set { SetValue(ValueBrushProperty, value); }
    }

    public static DependencyProperty ValueFontFamilyProperty = DependencyProperty.Register(nameof(ValueFontFamily), typeof(FontFamily), typeof(RadialGauge), new PropertyMetadata(new FontFamily("Segoe UI"), OnValueFontFamilyChanged));
    public FontFamily ValueFontFamily {
        get { return (FontFamily)GetValue(ValueFontFamilyProperty); }
        set { SetValue(ValueFontFamilyProperty, value); }
    }

    /// <summary>
    /// The tick label text is the tick's value divided by this number. With MaxValue 8000, a
    /// spacing of 1000 and a divisor of 1000, the labels read 0 to 8.
    /// </summary>
    public static DependencyProperty LabelValueDivisorProperty = DependencyProperty.Register(nameof(LabelValueDivisor), typeof(double), typeof(RadialGauge), new PropertyMetadata(1.0, OnLabelValueDivisorChanged));
    public double LabelValueDivisor {
        get { return (double)GetValue(LabelValueDivisorProperty); }
        set { SetValue(LabelValueDivisorProperty, value); }
    }

    /// <summary>
    /// Assigned to the red zone stroke at the end of DrawRedline. The arc radius in that method
    /// uses the stroke thickness already set on the part.
    /// </summary>
    public static DependencyProperty RedLineWidthProperty = DependencyProperty.Register(nameof(RedLineWidth), typeof(double), typeof(RadialGauge), new PropertyMetadata(2.0, OnRedLineWidthChanged));
    public double RedLineWidth {
        get { return (double)GetValue(RedLineWidthProperty); }
        set { SetValue(RedLineWidthProperty, value); }
    }

    public static DependencyProperty TickWidthProperty = DependencyProperty.Register(nameof(TickWidth), typeof(double), typeof(RadialGauge), new PropertyMetadata(2.0, OnTickWidthChanged));
    public double TickWidth {
        get { return (double)GetValue(TickWidthProperty); }
        set { SetValue(TickWidthProperty, value); }
    }

    /// <summary>
    /// Free text placed near the start of the sweep, independent of the numeric tick labels.
    /// </summary>
    public static DependencyProperty MinValueLabelProperty = DependencyProperty.Register(nameof(MinValueLabel), typeof(string), typeof(RadialGauge), new PropertyMetadata(string.Empty, OnMinValueLabelChanged));
    public string MinValueLabel {
        get { return (string)GetValue(MinValueLabelProperty); }
        set { SetValue(MinValueLabelProperty, value); }
    }

    /// <summary>
    /// Free text placed near the end of the sweep, at the last major tick's angle.
    /// </summary>
    public static DependencyProperty MaxValueLabelProperty = DependencyProperty.Register(nameof(MaxValueLabel), typeof(string), typeof(RadialGauge), new PropertyMetadata(string.Empty, OnMaxValueLabelChanged));
    public string MaxValueLabel { 
        get { return (string)GetValue(MaxValueLabelProperty); }
        set { SetValue(MaxValueLabelProperty, value); }
    }

    /// <summary>
    /// Free text placed at the major tick halfway along the count, rounded down for odd counts.
    /// </summary>
    public static DependencyProperty MidValueLabelProperty = DependencyProperty.Register(nameof(MidValueLabel), typeof(string), typeof(RadialGauge), new PropertyMetadata(string.Empty, OnMidValueLabelChanged));
    public string MidValueLabel {
        get { return (string)GetValue(MidValueLabelProperty); }
        set { SetValue(MidValueLabelProperty, value); }
    }

    /// <summary>
    /// When false, DrawTickLabels only clears the labels grid.
    /// </summary>
    public static DependencyProperty ScaleLabelsProperty = DependencyProperty.Register(nameof(ScaleLabels), typeof(bool), typeof(RadialGauge), new PropertyMetadata(true, OnScaleLabelsChanged));
    public bool ScaleLabels {
        get { return (bool)GetValue(ScaleLabelsProperty); }
        set { SetValue(ScaleLabelsProperty, value); }
    }

    /// <summary>
    /// Moves the numeric labels inward from the inner scale radius: with the defaults and Width
    /// 200, they sit on a circle of radius 70 - 20 = 50.
    /// </summary>
    public static DependencyProperty ScaleLabelPaddingProperty = DependencyProperty.Register(nameof(ScaleLabelPadding), typeof(double), typeof(RadialGauge), new PropertyMetadata(20.0, OnScaleLabelPaddingChanged));
    public double ScaleLabelPadding {
        get { return (double)GetValue(ScaleLabelPaddingProperty); }
        set { SetValue(ScaleLabelPaddingProperty, value); }
    }

    /// <summary>
    /// Kept as a field so that the ColorValuesChanged subscription made in OnApplyTemplate stays
    /// attached to a live object.
    /// </summary>
    Windows.UI.ViewManagement.UISettings uiSettings = new Windows.UI.ViewManagement.UISettings();

    public RadialGauge()
    {
        // Makes the framework look up the default style keyed to this type, which supplies the
        // template that holds the PART_ elements.
        this.DefaultStyleKey = typeof(RadialGauge);
    }

    protected override void OnApplyTemplate()
    {
        // OnApplyTemplate runs on the UI thread, so this captures the queue that the theme handler
        // later posts to.
        dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        // These three handlers are detached together in RadialGauge_Unloaded.
        this.Unloaded += RadialGauge_Unloaded;
        uiSettings.ColorValuesChanged += UISettings_ColorValuesChanged;
        SizeChanged += RadialGauge_SizeChanged;

        // A direct cast throws InvalidCastException when an element has a different type. A
        // missing element leaves the field null, and the next Draw call then fails on it.
        container = (Grid)GetTemplateChild(ContainerPartName);
        border = (Microsoft.UI.Xaml.Shapes.Path)GetTemplateChild(BorderPartName);
        scale = (Microsoft.UI.Xaml.Shapes.Path)GetTemplateChild(ScalePartName);
        scaleInner = (Microsoft.UI.Xaml.Shapes.Path)GetTemplateChild(ScaleInnerPartName);
        valueScale = (Microsoft.UI.Xaml.Shapes.Path)GetTemplateChild(ValueScalePartName);
        scaleRedLine = (Microsoft.UI.Xaml.Shapes.Path)GetTemplateChild(ScaleRedLinePartName);
        ticks = (Microsoft.UI.Xaml.Shapes.Path)GetTemplateChild(TicksPartName);
        needle = (Microsoft.UI.Xaml.Shapes.Rectangle)GetTemplateChild(NeedlePartName);
        unit = (TextBlock)GetTemplateChild(UnitPartName);
        value = (TextBlock)GetTemplateChild(ValuePartName);
        labels = (Grid)GetTemplateChild(LabelsPartName);
        unitValueContainer = (StackPanel)GetTemplateChild(UnitValueContainerPartName);
        needleCenter = (Microsoft.UI.Xaml.Shapes.Path)GetTemplateChild(NeedleCenterPartName);

        // The parts must be assigned before ReDraw, because every Draw method dereferences them.
        base.OnApplyTemplate();
        ReDraw();
    }

    /// <summary>
    /// All geometry is computed from Width and Height, so any size change rebuilds the whole gauge.
    /// </summary>
    private void RadialGauge_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        ReDraw();
    }

    /// <summary>
    /// UISettings can raise this event off the UI thread. ReDraw touches UI elements, so it is
    /// queued onto the dispatcher captured in OnApplyTemplate.
    /// </summary>
    private void UISettings_ColorValuesChanged(Windows.UI.ViewManagement.UISettings sender, object args)
    {
        dispatcherQueue!.TryEnqueue(() =>
        {
            ReDraw();
        });
    }

    /// <summary>
    /// Removes its own subscription along with the other two, so nothing fires after the control
    /// leaves the tree, until RadialGauge_Loaded attaches them again.
    /// </summary>
    private void RadialGauge_Unloaded(object sender, RoutedEventArgs e)
    {
        this.Unloaded -= RadialGauge_Unloaded;
        uiSettings.ColorValuesChanged -= UISettings_ColorValuesChanged;
        SizeChanged -= RadialGauge_SizeChanged;
        this.Loaded += RadialGauge_Loaded;
    }

    /// <summary>
    /// Runs only when the control is loaded again after an unload, as in tab or page caching: it
    /// attaches the three handlers again and redraws for any size or theme change missed meanwhile.
    /// </summary>
    private void RadialGauge_Loaded(object sender, RoutedEventArgs e)
    {
        this.Loaded -= RadialGauge_Loaded;
        this.Unloaded += RadialGauge_Unloaded;
        uiSettings.ColorValuesChanged += UISettings_ColorValuesChanged;
        SizeChanged += RadialGauge_SizeChanged;
        ReDraw();
    }

    /// <summary>
    /// The order matters. DrawScale sets the scale stroke that DrawRedline reads. DrawTickLabels
    /// clears the labels grid, so the min, max and mid labels must be added after it. DrawNeedle
    /// creates the RotateTransform that SetNeedleValue writes.
    /// </summary>
    private void ReDraw()
    {
        DrawBorder();
        DrawScale();
        DrawInnerScale();
        DrawValueScale();
        DrawTicks();
        DrawTickLabels();
        DrawRedline();
        DrawNeedleCentre();
        DrawNeedle();
        DrawUnit(Unit);
        DrawValue();
        DrawMaxValueLabel();
        DrawMinValueLabel();
        DrawMidValueLabel();
    }

    private void DrawValue()
    {
        // Turning ValueLabels off hides the readout; turning it on shows it with the current value.
        value!.Visibility = ValueLabels ? Visibility.Visible : Visibility.Collapsed;
        if (!ValueLabels)
        {
            return;
        }

        value!.Foreground = ValueBrush;
        value!.FontSize = ValueFontSize;
        value!.FontFamily = ValueFontFamily;
        // double.ToString uses the current culture's format, with no rounding applied here.
        value.Text = Value.ToString();
    }

    private void DrawNeedleCentre()
    {
        // The part is sized to the control's Width and Height so that its coordinate space matches
        // the centre point that the other parts use.
        needleCenter!.Width = Width;
        needleCenter!.Height = Height;
        needleCenter!.Fill = NeedleCentreBrush;

        // The centre uses Width for both coordinates, like every other part. This puts the hub on
        // the needle's pivot even when Height differs from Width.
        var needleCenterGeometry = new EllipseGeometry
        {
            Center = new Windows.Foundation.Point(Width / 2, Width / 2),
            RadiusX = NeedleCentreDiameter / 2,
            RadiusY = NeedleCentreDiameter / 2
        };

        needleCenter.Data = needleCenterGeometry;
    }

    private void DrawUnit(string value)
    {
        // The parameter is the text to show; callers pass the Unit property.
        unit!.Foreground = UnitBrush;
        unit!.FontSize = UnitFontSize;
        unit.FontFamily = UnitFontFamily;

        // The bottom margin sits on the shared container, so UnitPadding moves the unit and value
        // readout together.
        unitValueContainer!.Margin = new Thickness(0, 0, 0, UnitPadding);

        unit!.Text = value;
    }

    private void DrawBorder()
    {
        // Width and Height here are the explicitly set size properties, not the measured size;
        // left unset they are NaN and the geometry comes out NaN.
        border!.Width = Width;
        border!.Height = Height;
        // The stroke is Control's inherited BorderBrush. Only BorderWidth has a callback in this
        // class, so a brush change shows at the next ReDraw.
        border!.Stroke = BorderBrush;
        border!.StrokeThickness = BorderWidth;

        // A face shorter than it is wide is drawn as an arc closed by a flat bottom. Otherwise it
        // is a full circle.
        if (Height < Width)
        {
            // The radius is pulled in by half the stroke so that the whole border stroke stays
            // inside the Width-sized square.
            var center = new Point(Width / 2, Width / 2);
            var radius = Width / 2 - BorderWidth / 2;

            // Converted to screen trigonometry angles, for example 140 and 400 degrees for the
            // default StartAngle and EndAngle.
            var startAngle = StartAngle + angleOffset;
            var endAngle = EndAngle + angleOffset;

            var startAngleRad = startAngle * Math.PI / 180.0;
            var endAngleRad = endAngle * Math.PI / 180.0;

            var start = new Point(
                center.X + radius * Math.Cos(startAngleRad),
                center.Y + radius * Math.Sin(startAngleRad)
            );

            var end = new Point(
                center.X + radius * Math.Cos(endAngleRad),
                center.Y + radius * Math.Sin(endAngleRad)
            );

            // The flat bottom starts at the lower of the two arc ends. For the defaults, sin 140
            // equals sin 40, so with Width 200 and BorderWidth 10 both ends sit at 100 + 95 *
            // 0.643, about 161.1.
            var bottomY = Math.Max(start.Y, end.Y);

            // The C# remainder keeps the sign of the dividend, so -50 % 360 is -50. Adding 360
            // maps every angle into the range 0 to 359.
            var start360 = startAngle % 360;
            var end360 = endAngle % 360;
            if (start360 < 0) start360 += 360;
            if (end360 < 0) end360 += 360;

            // 90 degrees points straight down on screen. If the sweep passes it, the arc dips
            // below both ends. When start360 is greater than end360, the sweep wraps through 0:
            // for the defaults, 140 to 40 wraps, and neither 140 <= 90 nor 90 <= 40 holds, so the
            // bottom is not crossed.
            var containsBottom = start360 < end360
                ? (start360 <= 90 && 90 <= end360)
                : (start360 <= 90 || 90 <= end360);

            if (containsBottom)
                bottomY = center.Y + radius;

            // The base drops below the lowest arc point by BorderWidth + ScalePadding +
            // ScaleInnerPadding: 161.1 + 30 = 191.1 in the default example. The corners stay
            // directly under the arc's end points.
            var bottomRight = new Point(end.X, bottomY + BorderWidth + ScalePadding + ScaleInnerPadding);
            var bottomLeft = new Point(start.X, bottomY + BorderWidth + ScalePadding + ScaleInnerPadding);

            var pathGeometry = new PathGeometry();
            // The outline runs clockwise along the arc from start to end, down to the bottom-right
            // corner, across to the bottom-left corner, and back up to start.
            var figure = new PathFigure { StartPoint = start };

            var arc = new ArcSegment
            {
                Point = end,
                Size = new Windows.Foundation.Size(radius, radius),
                RotationAngle = 0,
                IsLargeArc = Math.Abs(endAngle - startAngle) > 180,
                SweepDirection = SweepDirection.Clockwise
            };

            figure.Segments.Add(arc);
            figure.Segments.Add(new LineSegment { Point = bottomRight });
            figure.Segments.Add(new LineSegment { Point = bottomLeft });
            figure.Segments.Add(new LineSegment { Point = start });

            pathGeometry.Figures.Add(figure);

            border.Data = pathGeometry;
        }
        else
        {
            // On a square or taller face the border is a full circle, again inset by half the
            // stroke.
            var ellipseGeometry = new EllipseGeometry
            {
                Center = new Windows.Foundation.Point(Width / 2, Width / 2),
                RadiusX = Width / 2 - BorderWidth / 2,
                RadiusY = Width / 2 - BorderWidth / 2
            };

            border.Data = ellipseGeometry;
        }
    }

    /// <summary>
    /// Outer scale arc, stroked from StartAngle to EndAngle. Its radius, Width/2 - BorderWidth -
    /// ScalePadding, is also where the ticks start and the base of the red zone radius.
    /// </summary>
    private void DrawScale()
    {
        var center = new Point(Width / 2, Width / 2);
        var radius = Width / 2 - BorderWidth - ScalePadding;

        var startAngle = StartAngle + angleOffset;
        var endAngle = EndAngle + angleOffset;

        var startAngleRad = startAngle * Math.PI / 180.0;
        var endAngleRad = endAngle * Math.PI / 180.0;

        var start = new Point(
            center.X + radius * Math.Cos(startAngleRad),
            center.Y + radius * Math.Sin(startAngleRad)
        );

        var end = new Point(
            center.X + radius * Math.Cos(endAngleRad),
            center.Y + radius * Math.Sin(endAngleRad)
        );

        var pathGeometry = new PathGeometry();
        var figure = new PathFigure();
        figure.StartPoint = start;

        var arc = new ArcSegment();
        arc.Point = end;
        arc.Size = new (radius, radius);
        arc.RotationAngle = 0;
        // An arc between two points is ambiguous. This flag picks the long path when the sweep is
        // over 180 degrees: 260 degrees by default.
        arc.IsLargeArc = (endAngle - startAngle) > 180;
        arc.SweepDirection = SweepDirection.Clockwise;

        figure.Segments.Add(arc);
        pathGeometry.Figures.Add(figure);

        // StrokeThickness is set here, and DrawRedline reads it afterwards to keep the red zone
        // inside this stroke.
        scale!.StrokeThickness = ScaleWidth;
        scale.Stroke = ScaleBrush;
        scale.Data = pathGeometry;
    }

    /// <summary>
    /// Same arc as DrawScale but further inward by ScaleInnerPadding: 70 with Width 200 and the
    /// defaults. This radius is also the base of the label ring.
    /// </summary>
    private void DrawInnerScale()
    {
        var center = new Point(Width / 2, Width / 2);
        var radius = Width / 2 - BorderWidth - ScalePadding - ScaleInnerPadding;

        var startAngle = StartAngle + angleOffset;
        var endAngle = EndAngle + angleOffset;

        var startAngleRad = startAngle * Math.PI / 180.0;
        var endAngleRad = endAngle * Math.PI / 180.0;

        var start = new Point(
            center.X + radius * Math.Cos(startAngleRad),
            center.Y + radius * Math.Sin(startAngleRad)
        );

        var end = new Point(
            center.X + radius * Math.Cos(endAngleRad),
            center.Y + radius * Math.Sin(endAngleRad)
        );


        var pathGeometry = new PathGeometry();
        var figure = new PathFigure();
        figure.StartPoint = start;

        var arc = new ArcSegment();
        arc.Point = end;
        arc.Size = new (radius, radius);
        arc.RotationAngle = 0;
        arc.IsLargeArc = (endAngle - startAngle) > 180;
        arc.SweepDirection = SweepDirection.Clockwise;
        figure.Segments.Add(arc);
        pathGeometry.Figures.Add(figure);

        scaleInner!.StrokeThickness = ScaleInnerWidth;
        scaleInner.Stroke = ScaleInnerBrush;
        scaleInner.Data = pathGeometry;
    }

    /// <summary>
    /// Builds every major and minor tick as a radial line across the sweep and stores them all in
    /// the one Path.
    /// </summary>
    private void DrawTicks()
    {
        // Each of these values is a divisor below, and a major spacing above MaxValue leaves no
        // major tick to divide by, so the method returns before drawing and the previous tick
        // geometry stays in place.
        if (MajorTicksSpacing == 0 || MaxValue == 0 || MinorTicksSpacing == 0 || MajorTicksSpacing > MaxValue)
        {
            return;
        }

        var center = new Point(Width / 2, Width / 2);
        var radius = Width / 2 - BorderWidth - ScalePadding;

        var startAngle = StartAngle + angleOffset;
        var endAngle = EndAngle + angleOffset;

        var angleSpan = endAngle - startAngle;

        // Counts are truncated to whole numbers. With MaxValue 100, MajorTicksSpacing 20 and
        // MinorTicksSpacing 5, there are 5 majors and (100/5)/5 = 4 minor steps per major.
        var amountOfMajorTicks = (int)(MaxValue / MajorTicksSpacing);
        var amountOfMinorTicks = (int)(MaxValue / MinorTicksSpacing) / amountOfMajorTicks;

        // With only major ticks, there is one step per major tick. With both kinds, each major
        // step is split into the minor steps: 5 * 4 = 20 steps in the example.
        var totalTicks = amountOfMajorTicks;
        // A spacing below 1 switches the MajorTicks property itself off, and it stays off after
        // this draw.
        if (MajorTicksSpacing < 1)
        {
            MajorTicks = false;
        }
        if (MinorTicksSpacing <= 0)
        {
            MinorTicks = false;
        }
        // A minor spacing above the major spacing gives no minor steps, so only majors are drawn.
        if (MajorTicks && MinorTicks && amountOfMinorTicks > 0)
        {
            totalTicks = amountOfMajorTicks * amountOfMinorTicks;
        }

        var radiusStart = radius;
        // 260 / 20 gives 13 degrees per step in the example; the step keeps its fraction, so 8
        // majors over 260 degrees step 32.5 and the last tick lands on the sweep end.
        var tickAngleStep = (double)angleSpan / totalTicks;

        var group = new GeometryGroup();

        if (MajorTicks)
        {
            // The loop bound is inclusive, so a tick lands on both ends of the sweep: 21 lines for
            // 20 steps.
            for (int i = 0; i <= totalTicks; i++)
            {
                var isMajor = true;
                if (MinorTicks)
                {
                    if (amountOfMinorTicks != 0)
                    {
                        // Every amountOfMinorTicks-th step is a major tick: with 4 per major,
                        // steps 0, 4, 8, 12, 16 and 20 get MajorTickLength and the rest get
                        // MinorTickLength.
                        isMajor = (i % amountOfMinorTicks) == 0;
                    }
                }
                var tickLength = isMajor ? MajorTickLength : MinorTickLength;

                var currentAngle = startAngle + i * tickAngleStep;

                var angleRad = currentAngle * Math.PI / 180.0;

                var outerPoint = new Point(
                    center.X + radiusStart * Math.Cos(angleRad),
                    center.Y + radiusStart * Math.Sin(angleRad)
                );

                // The inner end is pulled toward the centre by the tick length, so every tick
                // shares the outer scale radius as its outer end.
                var innerPoint = new Point(
                    center.X + (radiusStart - tickLength) * Math.Cos(angleRad),
                    center.Y + (radiusStart - tickLength) * Math.Sin(angleRad)
                );

                var line = new LineGeometry
                {
                    StartPoint = innerPoint,
                    EndPoint = outerPoint
                };

                group.Children.Add(line);
            }
        }

        // The stroke brush and thickness come from TickBrush and TickWidth.
        ticks!.Data = group;
        ticks.Stroke = TickBrush;
        ticks.StrokeThickness = TickWidth;
    }

    /// <summary>
    /// Rebuilds one numeric TextBlock per major tick on a ring inside the inner scale. Each label
    /// is positioned through its Margin, which works from the labels grid's top-left corner.
    /// </summary>
    private void DrawTickLabels()
    {
        // Without at least one major step (a zero spacing or MaxValue, or a spacing above MaxValue)
        // there is no label to place, so the grid is only cleared.
        if (ScaleLabels && MajorTicksSpacing > 0 && MajorTicksSpacing <= MaxValue)
        {
            // The grid is cleared first, which also removes the min, max and mid labels. They are
            // put back at the end of this method.
            labels!.Children.Clear();

            var center = new Point(Width / 2, Width / 2);
            var radius = Width / 2 - BorderWidth - ScalePadding - ScaleInnerPadding;

            var startAngle = StartAngle + angleOffset;
            var endAngle = EndAngle + angleOffset;

            var angleSpan = endAngle - startAngle;

            var amountOfMajorTicks = (int)(MaxValue / MajorTicksSpacing);

            // With MaxValue 100 and a spacing of 10 there are 10 majors, so each step is 260 / 10 =
            // 26 degrees.
            var tickAngleStep = (double)angleSpan / amountOfMajorTicks;

            // Value per label step. This is 100 / 10 = 10 in the example, so the labels read 0,
            // 10, ... 100 before the divisor is applied.
            var labelStep = MaxValue / amountOfMajorTicks;

            for (int i = 0; i <= amountOfMajorTicks; i++)
            {
                var currentAngle = startAngle + i * tickAngleStep;
                var angleRad = currentAngle * Math.PI / 180.0;

                // Labels sit ScaleLabelPadding inside the inner scale radius.
                var tickRadius = radius - ScaleLabelPadding;

                var x = center.X + tickRadius * Math.Cos(angleRad);
                var y = center.Y + tickRadius * Math.Sin(angleRad);

                // For example, i = 3, a step of 10 and a divisor of 1 give the text 30.
                var label = i * labelStep / LabelValueDivisor;

                var tb = new TextBlock
                {
                    Text = label.ToString(),
                    FontSize = LabelFontSize,
                    FontFamily = LabelFontFamily,
                    Foreground = LabelBrush
                };

                // Measuring against infinite space gives the TextBlock's natural size before
                // layout, which the margin below needs.
                tb.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));

                // Subtracting half the measured width and height centres the label on the
                // computed point instead of having its corner there.
                tb.Margin = new Thickness(
                    x - tb.DesiredSize.Width / 2,
                    y - tb.DesiredSize.Height / 2,
                    0,
                    0);

                labels!.Children.Add(tb);
            }
        }
        else
        {
            labels!.Children.Clear();
        }

        // The min, max and mid labels go back as they were; ReDraw replaces them afterwards.
        foreach (TextBlock? label in new[] { minLabelBlock, maxLabelBlock, midLabelBlock })
        {
            if (label is not null)
            {
                labels.Children.Add(label);
            }
        }
    }

    /// <summary>
    /// Paints the warning band from RedLineStartValue to RedLineEndValue as an arc just inside the
    /// outer scale stroke.
    /// </summary>
    private void DrawRedline()
    {
        var center = new Point(Width / 2, Width / 2);
        var radius = Width / 2 - BorderWidth - ScalePadding;

        // The band's own thickness is RedLineWidth, which is assigned to the part at the end of
        // this method.
        var thickness = RedLineWidth;

        var startAngle = StartAngle + angleOffset;
        var endAngle = EndAngle + angleOffset;
        var angleSpan = endAngle - startAngle;

        var startValue = RedLineStartValue;
        var endValue = RedLineEndValue;

        // The radius is pulled in by half of each stroke so that the band sits against the inside
        // edge of the scale line: 80 - 1 - 1 = 78 with the default widths of 2.
        var arcRadius = radius - thickness / 2 - scale!.StrokeThickness / 2;
        // Degrees per value unit: 260 / 100 = 2.6 when MaxValue is 100.
        var valueAngle = angleSpan / MaxValue;

        // With values 80 to 100, this gives 140 + 208 = 348 degrees to 140 + 260 = 400 degrees.
        var startAngleValue = startAngle + startValue * valueAngle;
        var endAngleValue = startAngle + endValue * valueAngle;
        var startAngleValueRad = startAngleValue * Math.PI / 180.0;
        var endAngleValueRad = endAngleValue * Math.PI / 180.0;

        var start = new Point(
            center.X + arcRadius * Math.Cos(startAngleValueRad),
            center.Y + arcRadius * Math.Sin(startAngleValueRad)
        );

        var end = new Point(
            center.X + arcRadius * Math.Cos(endAngleValueRad),
            center.Y + arcRadius * Math.Sin(endAngleValueRad)
        );

        // The thickness is truncated to an int. When it is odd, both end points shift half a unit
        // right and down.
        if ((int)thickness % 2 != 0)
        {
            start.X += 0.5;
            start.Y += 0.5;
            end.X += 0.5;
            end.Y += 0.5;
        }

        var figure = new PathFigure
        {
            StartPoint = start,
            IsClosed = false
        };

        var arc = new ArcSegment
        {
            Point = end,
            Size = new Windows.Foundation.Size(arcRadius, arcRadius),
            RotationAngle = 0,
            IsLargeArc = (endAngleValue - startAngleValue) > 180,
            SweepDirection = SweepDirection.Clockwise
        };

        figure.Segments.Add(arc);

        var pathGeometry = new PathGeometry();
        pathGeometry.Figures.Add(figure);

        scaleRedLine!.Data = pathGeometry;
        scaleRedLine.Stroke = RedLineBrush;
        scaleRedLine.StrokeThickness = RedLineWidth;
    }

    /// <summary>
    /// Draws the progress arc from the start of the sweep to the angle that Value maps to, at the
    /// ValueScalePadding radius.
    /// </summary>
    private void DrawValueScale()
    {
        var center = new Point(Width / 2, Width / 2);
        var radius = Width / 2 - BorderWidth - ValueScalePadding;

        var startAngle = StartAngle + angleOffset;
        var endAngle = EndAngle + angleOffset;
        var angleSpan = endAngle - startAngle;

        var startValue = 0.0;
        var endValue = MaxValue;

        var arcStartValue = 0.0;
        // Clamped like the needle, so the arc stops at the ends of the sweep.
        var arcEndValue = Math.Clamp(Value, 0, MaxValue);

        var arcRadius = radius;
        // startValue is 0, so this is the same degrees-per-unit ratio as in DrawRedline, with
        // MaxValue as the divisor.
        var valueAngle = angleSpan / (endValue - startValue);

        var startAngleValue = startAngle + (arcStartValue - startValue) * valueAngle;
        // With MaxValue 100 and Value 50, this gives 140 + 50 * 2.6 = 270 degrees, straight up.
        // Value 0 gives a zero-length arc at the start.
        var endAngleValue = startAngle + (arcEndValue - startValue) * valueAngle;
        var startAngleValueRad = startAngleValue * Math.PI / 180.0;
        var endAngleValueRad = endAngleValue * Math.PI / 180.0;

        var start = new Point(
            center.X + arcRadius * Math.Cos(startAngleValueRad),
            center.Y + arcRadius * Math.Sin(startAngleValueRad)
        );

        var end = new Point(
            center.X + arcRadius * Math.Cos(endAngleValueRad),
            center.Y + arcRadius * Math.Sin(endAngleValueRad)
        );

        var pathGeometry = new PathGeometry();
        var figure = new PathFigure();
        figure.StartPoint = start;

        var arc = new ArcSegment();
        arc.Point = end;
        arc.Size = new Windows.Foundation.Size(arcRadius, arcRadius);
        arc.RotationAngle = 0;
        // This flag switches once the value arc passes 180 degrees, which is more than about 69
        // percent of the default 260-degree sweep.
        arc.IsLargeArc = endAngleValue - startAngleValue > 180;
        arc.SweepDirection = SweepDirection.Clockwise;

        figure.Segments.Add(arc);
        pathGeometry.Figures.Add(figure);

        valueScale!.StrokeThickness = ValueScaleWidth;
        valueScale.Stroke = ValueScaleBrush;
        valueScale.Data = pathGeometry;
    }


    /// <summary>
    /// Positions an upright rectangle whose bottom centre sits on the gauge centre, then hangs a
    /// new RotateTransform on it.
    /// </summary>
    private void DrawNeedle()
    {
        // Top-left alignment makes the margin below an absolute offset from the container's
        // corner.
        needle!.HorizontalAlignment = HorizontalAlignment.Left;
        needle.VerticalAlignment = VerticalAlignment.Top;
        needle.RadiusX = NeedleWidth / 2;
        needle.RadiusY = NeedleWidth / 2;
        needle!.Height = NeedleLength;
        needle.Width = NeedleWidth;
        needle.Fill = NeedleBrush;

        var leftOffset = Width / 2;
        var topOffset = Width / 2;

        // With Width 200, NeedleWidth 5 and NeedleLength 100, the margin is (97.5, 0, 0, 0), so
        // the rectangle spans from y = 0 down to the centre at y = 100.
        needle.Margin = new Thickness(leftOffset - needle.Width / 2, topOffset - needle.Height, 0, 0);

        // An origin of (0.5, 1) is the middle of the bottom edge, which is the gauge centre, so
        // the needle pivots there.
        needle.RenderTransformOrigin = new Windows.Foundation.Point(0.5, 1);

        needleRotate = new RotateTransform();

        needle.RenderTransform = needleRotate;

        // The fresh transform starts at angle 0, straight up, so it is set right away.
        SetNeedleValue(Value);
    }

    /// <summary>
    /// Turns a value into a rotation of the upright needle. It uses StartAngle and EndAngle
    /// directly, without angleOffset, because rotation 0 already points at twelve o'clock and a
    /// positive RotateTransform angle turns clockwise.
    /// </summary>
    private void SetNeedleValue(double value)
    {
        // Values outside 0 to MaxValue pin the needle to the ends. Math.Clamp throws
        // ArgumentException if MaxValue is negative, since the minimum would then exceed the
        // maximum.
        value = Math.Clamp(value, 0, MaxValue);

        double needleAngle = StartAngle;
        // With MaxValue 100 and Value 75, this gives -130 + 0.75 * 260 = 65 degrees. When MaxValue
        // is 0 or less, the needle rests at StartAngle.
        if (MaxValue > 0) needleAngle = StartAngle + (value / MaxValue) * (EndAngle - StartAngle);

        needleRotate!.Angle = needleAngle; 
    }

    /*
     * 
     * Labels
     * 
     */

    private void DrawMinValueLabel()
    {
        // Places the MinValueLabel text at the first major tick's angle, on a circle 10 units
        // inside the inner scale, and appends it to the labels grid.
        // The label is placed by the major step, so without at least one step it is not drawn.
        if (MajorTicksSpacing <= 0 || MajorTicksSpacing > MaxValue)
        {
            return;
        }
        var center = new Point(Width / 2, Width / 2);
        var radius = Width / 2 - BorderWidth - ScalePadding - ScaleInnerPadding;

        var startAngle = StartAngle + angleOffset;
        var endAngle = EndAngle + angleOffset;

        var angleSpan = endAngle - startAngle;

        var amountOfMajorTicks = (int)(MaxValue / MajorTicksSpacing);

        // The sweep divided by the major count, the same step as in DrawTickLabels, so i = 0 lands
        // on the start of the sweep.
        var tickAngleStep = (double)angleSpan / amountOfMajorTicks;


        var i = 0;
        var currentAngle = startAngle + i * tickAngleStep;
        var angleRad = currentAngle * Math.PI / 180.0;

        var tickRadius = radius - 10;

        var x = center.X + tickRadius * Math.Cos(angleRad);
        // The fixed upward shift of 10 moves this label above the start point.
        var y = center.Y + tickRadius * Math.Sin(angleRad) - 10;

        var tb = new TextBlock
        {
            Text = MinValueLabel,
            FontSize = LabelFontSize,
            FontFamily = LabelFontFamily,
            Foreground = LabelBrush
        };

        tb.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));

        tb.Margin = new Thickness(
            x - tb.DesiredSize.Width / 2,
            y - tb.DesiredSize.Height / 2,
            0,
            0);

        // The previous text of this label is replaced, not left under the new one.
        if (minLabelBlock is not null)
        {
            labels!.Children.Remove(minLabelBlock);
        }
        minLabelBlock = tb;
        labels!.Children.Add(tb);
    }

    /// <summary>
    /// Places the MaxValueLabel text at the last major tick's angle, on the same inset circle, and
    /// appends it to the labels grid.
    /// </summary>
    private void DrawMaxValueLabel()
    {
        // The label is placed by the major step, so without at least one step it is not drawn.
        if (MajorTicksSpacing <= 0 || MajorTicksSpacing > MaxValue)
        {
            return;
        }
        var center = new Point(Width / 2, Width / 2);
        var radius = Width / 2 - BorderWidth - ScalePadding - ScaleInnerPadding;

        var startAngle = StartAngle + angleOffset;
        var endAngle = EndAngle + angleOffset;

        var angleSpan = endAngle - startAngle;

        var amountOfMajorTicks = (int)(MaxValue / MajorTicksSpacing);

        var tickAngleStep = (double)angleSpan / amountOfMajorTicks;

        // i equals the major tick count, so the angle is startAngle plus the whole stepped sweep:
        // 140 + 10 * 26 = 400 degrees for MaxValue 100 and a spacing of 10.
        var i = amountOfMajorTicks;
        var currentAngle = startAngle + i * tickAngleStep;
        var angleRad = currentAngle * Math.PI / 180.0;

        var tickRadius = radius - 10;

        var x = center.X + tickRadius * Math.Cos(angleRad);
        // Shifted up by 10 like the min label.
        var y = center.Y + tickRadius * Math.Sin(angleRad) - 10;

        var tb = new TextBlock
        {
            Text = MaxValueLabel,
            FontSize = LabelFontSize,
            FontFamily = LabelFontFamily,
            Foreground = LabelBrush
        };

        tb.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));

        tb.Margin = new Thickness(
            x - tb.DesiredSize.Width / 2,
            y - tb.DesiredSize.Height / 2,
            0,
            0);

        // The previous text of this label is replaced, not left under the new one.
        if (maxLabelBlock is not null)
        {
            labels!.Children.Remove(maxLabelBlock);
        }
        maxLabelBlock = tb;
        labels!.Children.Add(tb);
    }

    /// <summary>
    /// Places the MidValueLabel text at the middle major tick, on the same inset circle, and
    /// appends it to the labels grid.
    /// </summary>
    private void DrawMidValueLabel()
    {
        // The label is placed by the major step, so without at least one step it is not drawn.
        if (MajorTicksSpacing <= 0 || MajorTicksSpacing > MaxValue)
        {
            return;
        }
        var center = new Point(Width / 2, Width / 2);
        var radius = Width / 2 - BorderWidth - ScalePadding - ScaleInnerPadding;

        var startAngle = StartAngle + angleOffset;
        var endAngle = EndAngle + angleOffset;

        var angleSpan = endAngle - startAngle;

        var amountOfMajorTicks = (int)(MaxValue / MajorTicksSpacing);

        var tickAngleStep = (double)angleSpan / amountOfMajorTicks;

        // Integer halving: 10 majors give i = 5, which is 140 + 5 * 26 = 270 degrees, straight up.
        // 5 majors would give i = 2, which lands left of the top.
        var i = amountOfMajorTicks/2;
        var currentAngle = startAngle + i * tickAngleStep;
        var angleRad = currentAngle * Math.PI / 180.0;

        var tickRadius = radius - 10;

        var x = center.X + tickRadius * Math.Cos(angleRad);
        // This label is shifted down by 5 instead of up, so it sits below the point at the top of
        // the dial.
        var y = center.Y + tickRadius * Math.Sin(angleRad) + 5;

        var tb = new TextBlock
        {
            Text = MidValueLabel,
            FontSize = LabelFontSize,
            FontFamily = LabelFontFamily,
            Foreground = LabelBrush
        };

        tb.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));

        tb.Margin = new Thickness(
            x - tb.DesiredSize.Width / 2,
            y - tb.DesiredSize.Height / 2,
            0,
            0);

        // The previous text of this label is replaced, not left under the new one.
        if (midLabelBlock is not null)
        {
            labels!.Children.Remove(midLabelBlock);
        }
        midLabelBlock = tb;
        labels!.Children.Add(tb);
    }

    /*
     * 
     * DependencyProperty updates
     * 
     */
    private static void OnStartAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        // scale is null until OnApplyTemplate runs. Before then the new angle is only stored, and
        // the first ReDraw uses it.
        if (radialGauge.scale is not null)
        {
            radialGauge.ReDraw();
        }
    }

    private static void OnEndAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scale is not null)
        {
            // The end angle feeds every arc, tick and label, so the whole gauge is rebuilt.
            radialGauge.ReDraw();
        }
    }

    private static void OnScalePaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scale is not null)
        {
            // The ticks, inner scale, red zone and labels sit inside the outer scale arc, so the
            // whole gauge is rebuilt.
            radialGauge.ReDraw();
        }
    }

    private static void OnBorderWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.border is not null)
        {
            // The border is redrawn with its new stroke, and the scale follows because its radius
            // subtracts BorderWidth.
            radialGauge.DrawBorder();
            radialGauge.DrawScale();
        }
    }

    private static void OnMajorTicksChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.ticks is not null)
        {
            // Labels are redrawn along with the ticks because both use the major tick spacing.
            radialGauge.DrawTicks();
            radialGauge.DrawTickLabels();
        }
    }

    private static void OnMajorTicksSpacingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.ticks is not null)
        {
            radialGauge.DrawTicks();
            radialGauge.DrawTickLabels();
        }
    }

    private static void OnMaxValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scale is not null)
        {
            // Every value-to-angle mapping divides by MaxValue, so the whole gauge is redrawn.
            radialGauge.ReDraw();
        }
    }

    private static void OnMinorTicksChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.ticks is not null)
        {
            radialGauge.DrawTicks();
        }
    }

    private static void OnMinorTicksSpacingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.ticks is not null)
        {
            radialGauge.DrawTicks();
        }
    }

    private static void OnValueLabelsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.value is not null)
        {
            radialGauge.DrawValue();
        }
    }

    private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.needle is not null)
        {
            // Only the rotation angle, the value arc and the readout change here. The needle
            // rectangle and its transform are reused.
            radialGauge.SetNeedleValue(radialGauge.Value);
            radialGauge.DrawValueScale();
            radialGauge.DrawValue();
        }
    }

    private static void OnUnitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.unit is not null)
        {
            // DrawUnit reapplies the brush, font and padding along with the text.
            radialGauge.DrawUnit(radialGauge.Unit);
        }
    }

    private static void OnUnitPaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.unit is not null)
        {
            radialGauge.DrawUnit(radialGauge.Unit);
        }

    }

    private static void OnRedLineStartValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scaleRedLine is not null)
        {
            // The band is rebuilt from both end values, so changing either one redraws it.
            radialGauge.DrawRedline();
        }
    }

    private static void OnRedLineEndValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scaleRedLine is not null)
        {
            radialGauge.DrawRedline();
        }
    }

    private static void OnMajorTickLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.ticks is not null)
        {
            radialGauge.DrawTicks();
        }
    }

    private static void OnMinorTickLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.ticks is not null)
        {
            radialGauge.DrawTicks();
        }

    }

    private static void OnScaleWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scale is not null)
        {
            radialGauge.DrawScale();
        }
    }

    private static void OnNeedleWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.needle is not null)
        {
            // DrawNeedle rebuilds size, margin and a fresh RotateTransform, so the angle is set
            // again on the new transform.
            radialGauge.DrawNeedle();
            radialGauge.SetNeedleValue(radialGauge.Value);
        }
    }

    private static void OnNeedleLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.needle is not null)
        {
            radialGauge.DrawNeedle();
            radialGauge.SetNeedleValue(radialGauge.Value);
        }
    }

    private static void OnNeedleBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.needle is not null)
        {
            // Only the fill changes, so the geometry and rotation are left alone.
            radialGauge.needle.Fill = radialGauge.NeedleBrush;
        }
    }

    private static void OnNeedleCentreDiameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.needleCenter is not null)
        {
            // The hub geometry depends on the diameter, so it is rebuilt instead of just restyled.
            radialGauge.DrawNeedleCentre();
        }
    }

    private static void OnNeedleCentreBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.needleCenter is not null)
        {
            radialGauge.needleCenter.Fill = radialGauge.NeedleCentreBrush;
        }
    }

    private static void OnScaleBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scale is not null)
        {
            // Brush changes only restroke the existing path and leave its geometry as is.
            radialGauge.scale.Stroke = radialGauge.ScaleBrush;
        }
    }

    private static void OnScaleInnerPaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scaleInner is not null)
        {
            // The inner scale radius subtracts this padding, so the arc is rebuilt.
            radialGauge.DrawInnerScale();
        }
    }

    private static void OnScaleInnerWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scaleInner is not null)
        {
            radialGauge.DrawInnerScale();
        }
    }

    private static void OnScaleInnerBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scaleInner is not null)
        {
            radialGauge.scaleInner.Stroke = radialGauge.ScaleInnerBrush;
        }
    }

    private static void OnValueScaleWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.valueScale is not null)
        {
            // The value arc's stroke width is set inside DrawValueScale, so the whole arc is
            // rebuilt.
            radialGauge.DrawValueScale();
        }
    }

    private static void OnValueScaleBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.valueScale is not null)
        {
            radialGauge.valueScale.Stroke = radialGauge.ValueScaleBrush;
        }
    }

    private static void OnValueScalePaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.valueScale is not null)
        {
            // The arc radius subtracts this padding, so the arc is rebuilt from the current Value.
            radialGauge.DrawValueScale();
        }
    }

    private static void OnLabelFontSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            // Each label TextBlock copies the font size when it is created, so the labels are
            // rebuilt.
            radialGauge.DrawTickLabels();
        }
    }

    private static void OnLabelBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            radialGauge.DrawTickLabels();
        }
    }

    private static void OnLabelFontFamilyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            radialGauge.DrawTickLabels();
        }
    }

    private static void OnUnitFontSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.unit is not null)
        {
            radialGauge.DrawUnit(radialGauge.Unit);
        }
    }

    private static void OnUnitBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.unit is not null)
        {
            radialGauge.DrawUnit(radialGauge.Unit);
        }
    }

    private static void OnUnitFontFamilyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.unit is not null)
        {
            radialGauge.DrawUnit(radialGauge.Unit);
        }
    }

    private static void OnRedLineBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scaleRedLine is not null)
        {
            radialGauge.scaleRedLine.Stroke = radialGauge.RedLineBrush;
        }
    }

    private static void OnTickBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.ticks is not null)
        {
            radialGauge.ticks.Stroke = radialGauge.TickBrush;
        }
    }

    private static void OnValueFontSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.value is not null)
        {
            // DrawValue reapplies font, brush and text together, and does nothing while
            // ValueLabels is false.
            radialGauge.DrawValue();
        }
    }

    private static void OnValueBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.value is not null)
        {
            radialGauge.DrawValue();
        }
    }

    private static void OnValueFontFamilyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.value is not null)
        {
            radialGauge.DrawValue();
        }
    }

    private static void OnLabelValueDivisorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            // The label text is computed when the TextBlocks are created, so a new divisor means
            // rebuilding them.
            radialGauge.DrawTickLabels();
        }
    }

    private static void OnRedLineWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.scaleRedLine is not null)
        {
            // DrawRedline recomputes the radius from the new RedLineWidth and assigns it.
            radialGauge.DrawRedline();
        }
    }

    private static void OnTickWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.ticks is not null)
        {
            radialGauge.DrawTicks();
        }
    }

    private static void OnMinValueLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            // Only this label is replaced; the other labels stay.
            radialGauge.DrawMinValueLabel();
        }
    }

    private static void OnMaxValueLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            radialGauge.DrawMaxValueLabel();
        }
    }

    private static void OnMidValueLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            radialGauge.DrawMidValueLabel();
        }
    }

    private static void OnScaleLabelsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            // DrawTickLabels either refills the grid or only clears it, depending on the new flag.
            radialGauge.DrawTickLabels();
        }
    }

    private static void OnScaleLabelPaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var radialGauge = (RadialGauge)d;

        if (radialGauge.labels is not null)
        {
            // The ring radius subtracts this padding, so every numeric label is placed again.
            radialGauge.DrawTickLabels();
        }
    }
}
