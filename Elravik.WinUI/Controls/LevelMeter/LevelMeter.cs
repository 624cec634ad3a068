/*
 * Draws a vertical bar whose height is Value divided by MaxValue, clamped to between 0 and 1,
 * times the control's laid-out height. Changes to Value, MaxValue and the size redraw through
 * DrawFill. A brush change is written straight onto the fill part. All of them do nothing until
 * OnApplyTemplate has found the template's Rectangle.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
namespace Elravik.WinUI.Controls.LevelMeter;

[TemplatePart(Name = FillIndicatorPartName, Type = typeof(Rectangle))]
public sealed class LevelMeter : Control
{
    private const string FillIndicatorPartName = "PART_FillIndicator";
    /// <summary>
    /// Null until the template is applied, or if the template has no Rectangle named
    /// PART_FillIndicator; every drawing path checks it first.
    /// </summary>
    private Rectangle fillIndicator;

    public LevelMeter()
    {
        DefaultStyleKey = typeof(LevelMeter);
        // The fill follows the laid-out height, so every resize redraws it.
        SizeChanged += (_, _) => DrawFill();
    }

    public double MaxValue
    {
        get { return (double)GetValue(MaxValueProperty); }
        set { SetValue(MaxValueProperty, value); }
    }

    public static readonly DependencyProperty MaxValueProperty =
        DependencyProperty.Register(nameof(MaxValue), typeof(double), typeof(LevelMeter), new PropertyMetadata(1.0, OnMaxValueChanged));

    private static void OnMaxValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((LevelMeter)d).DrawFill();
    }

    public double Value
    {
        get { return (double)GetValue(ValueProperty); }
        set { SetValue(ValueProperty, value); }
    }

    public Brush IndicatorColor
    {
        get { return (Brush)GetValue(IndicatorColorProperty); }
        set { SetValue(IndicatorColorProperty, value); }
    }

    public static readonly DependencyProperty IndicatorColorProperty =
        DependencyProperty.Register(nameof(IndicatorColor), typeof(Brush), typeof(LevelMeter), new PropertyMetadata(new SolidColorBrush(Colors.Gray), IndicatorColorChanged));

    private static void IndicatorColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var levelMeter = (LevelMeter)d;
        if (levelMeter.fillIndicator is not null)
        {
            levelMeter.fillIndicator.Fill = (Brush)e.NewValue;
        }
    }

    public static readonly DependencyProperty ValueProperty =
        DependencyProperty.Register(nameof(Value), typeof(double), typeof(LevelMeter), new PropertyMetadata(0.0, OnValueChanged));

    private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((LevelMeter)d).DrawFill();
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // The part is looked up again on each template application and then drawn at once, so
        // values set before loading show.
        this.fillIndicator = GetTemplateChild(FillIndicatorPartName) as Rectangle;
        DrawFill();
    }

    void DrawFill()
    {
        if (fillIndicator is not null)
        {
            // For example, Value 0.3 with MaxValue 1.0 and a height of 200 gives a 60 pixel fill;
            // Value 1.5 clamps to 1 and fills all 200.
            var percentage = Math.Clamp(Value / MaxValue, 0, 1);
            fillIndicator.Height = ActualHeight * percentage;
            fillIndicator.Fill = IndicatorColor;
        }
    }
}
