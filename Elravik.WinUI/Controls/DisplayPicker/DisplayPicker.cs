/*
 * Draws each display in ItemsSource as a bordered box on a Canvas, placed by its OuterBounds and
 * scaled so the whole arrangement fits the control, and lets a click select one. Render rebuilds
 * every box from scratch. It runs when the template is applied, when the control resizes, and when
 * ItemsSource or any look property changes. A click sets SelectedDisplay and recolors the existing
 * borders through InvalidateVisuals instead of rebuilding them, using the display each box carries
 * in its Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravik.WinUI.Models;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Elravik.WinUI.Controls.DisplayPicker;

[TemplatePart(Name = ContainerPartName, Type = typeof(Canvas))]
public sealed class DisplayPicker : Control
{
    private const string ContainerPartName = "PART_Container";
    /// <summary>
    /// Null before the template is applied, or if the template has no Canvas named PART_Container;
    /// Render and InvalidateVisuals then do nothing.
    /// </summary>
    private Canvas? canvasContainer;

    public DisplayPicker()
    {
        DefaultStyleKey = typeof(DisplayPicker);
    }

    public IEnumerable<DisplayDetails>? ItemsSource
    {
        get { return (IEnumerable<DisplayDetails>?)GetValue(ItemsSourceProperty); }
        set { SetValue(ItemsSourceProperty, value); }
    }

    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable<DisplayDetails>), typeof(DisplayPicker), new PropertyMetadata(null, OnChanged));

    public DisplayDetails? SelectedDisplay
    {
        get { return (DisplayDetails?)GetValue(SelectedDisplayProperty); }
        set { SetValue(SelectedDisplayProperty, value); }
    }

    /// <summary>
    /// Any change, by a click, from code or through a binding, recolors the existing borders rather
    /// than redrawing them.
    /// </summary>
    public static readonly DependencyProperty SelectedDisplayProperty =
        DependencyProperty.Register(nameof(SelectedDisplay), typeof(DisplayDetails), typeof(DisplayPicker), new PropertyMetadata(null, (d, _) => ((DisplayPicker)d).InvalidateVisuals()));

    public Brush DisplayBackground
    {
        get { return (Brush)GetValue(DisplayBackgroundProperty); }
        set { SetValue(DisplayBackgroundProperty, value); }
    }

    public static readonly DependencyProperty DisplayBackgroundProperty =
        DependencyProperty.Register(nameof(DisplayBackground), typeof(Brush), typeof(DisplayPicker), new PropertyMetadata(new SolidColorBrush(Colors.LightGray), OnChanged));

    public Thickness DisplayBorderSize
    {
        get { return (Thickness)GetValue(DisplayBorderSizeProperty); }
        set { SetValue(DisplayBorderSizeProperty, value); }
    }

    public static readonly DependencyProperty DisplayBorderSizeProperty =
        DependencyProperty.Register(nameof(DisplayBorderSize), typeof(Thickness), typeof(DisplayPicker), new PropertyMetadata(new Thickness(2), OnChanged));

    public Brush DisplayBorderColor
    {
        get { return (Brush)GetValue(DisplayBorderColorProperty); }
        set { SetValue(DisplayBorderColorProperty, value); }
    }

    public static readonly DependencyProperty DisplayBorderColorProperty =
        DependencyProperty.Register(nameof(DisplayBorderColor), typeof(Brush), typeof(DisplayPicker), new PropertyMetadata(new SolidColorBrush(Colors.Black), OnChanged));

    public Brush SelectedDisplayBorderColor
    {
        get { return (Brush)GetValue(SelectedDisplayBorderColorProperty); }
        set { SetValue(SelectedDisplayBorderColorProperty, value); }
    }

    public static readonly DependencyProperty SelectedDisplayBorderColorProperty =
        DependencyProperty.Register(nameof(SelectedDisplayBorderColor), typeof(Brush), typeof(DisplayPicker), new PropertyMetadata(new SolidColorBrush(Colors.DodgerBlue), OnChanged));

    public CornerRadius DisplayCornerRadius
    {
        get { return (CornerRadius)GetValue(DisplayCornerRadiusProperty); }
        set { SetValue(DisplayCornerRadiusProperty, value); }
    }

    public static readonly DependencyProperty DisplayCornerRadiusProperty =
        DependencyProperty.Register(nameof(DisplayCornerRadius), typeof(CornerRadius), typeof(DisplayPicker), new PropertyMetadata(new CornerRadius(6), OnChanged));

    public Brush DisplayTextColor
    {
        get { return (Brush)GetValue(DisplayTextColorProperty); }
        set { SetValue(DisplayTextColorProperty, value); }
    }

    public static readonly DependencyProperty DisplayTextColorProperty =
        DependencyProperty.Register(nameof(DisplayTextColor), typeof(Brush), typeof(DisplayPicker), new PropertyMetadata(new SolidColorBrush(Colors.Black), OnChanged));
    
    public double DisplayTextFontSize
    {
        get { return (double)GetValue(DisplayTextFontSizeProperty); }
        set { SetValue(DisplayTextFontSizeProperty, value); }
    }

    public static readonly DependencyProperty DisplayTextFontSizeProperty =
        DependencyProperty.Register(nameof(DisplayTextFontSize), typeof(double), typeof(DisplayPicker), new PropertyMetadata(14.0, OnChanged));

    /// <summary>
    /// Shared by ItemsSource and all the look properties, so a change to any one of them triggers a
    /// full rebuild.
    /// </summary>
    private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((DisplayPicker)d).Render();
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        this.canvasContainer = GetTemplateChild(ContainerPartName) as Canvas;
        // Resizing changes the scale factor, so the layout is recomputed whenever the control's
        // size changes.
        this.SizeChanged += (_, __) => Render();
        Render();
    }

    void Render()
    {
        if (canvasContainer is null)
        {
            return;
        }
        // Old boxes are removed before the null and empty checks, so a null or empty source leaves
        // a blank canvas.
        canvasContainer.Children.Clear();
        if (ItemsSource is null)
        {
            return;
        }
        // The source is read once into a list, so the min, max and drawing passes all see the same
        // items.
        var displays = ItemsSource.ToList();

        if (!displays.Any())
        {
            return;
        }
        // The union of all bounds is found so that the leftmost and topmost edges map to canvas 0.
        // A display at X -1920, left of one at 0, is then drawn at left 0.
        var minX = displays.Min(d => d.OuterBounds.X);
        var minY = displays.Min(d => d.OuterBounds.Y);
        var maxX = displays.Max(d => d.OuterBounds.Right);
        var maxY = displays.Max(d => d.OuterBounds.Bottom);

        var totalWidth = maxX - minX;
        var totalHeight = maxY - minY;
        // Scale fits the width first and drops to the height ratio only if the fitted height would
        // overflow. Two 1920 by 1080 displays side by side span 3840 by 1080. In a 400 by 300
        // control the scale is 400/3840, about 0.104, and the height becomes 112.5, which fits.
        var scale = ActualWidth / totalWidth;

        if (totalHeight * scale > ActualHeight)
            scale = ActualHeight / totalHeight;

        foreach (var display in displays)
        {
            DrawDisplay(display, minX, minY, scale);
        }
    }

    void DrawDisplay(DisplayDetails display, double minX, double minY, double scale)
    {
        var outer = display.OuterBounds;

        // Size and position use the same scale, so gaps and overlaps between displays keep their
        // proportions.
        var border = new Microsoft.UI.Xaml.Controls.Border
        {
            Width = outer.Width * scale,
            Height = outer.Height * scale,
            BorderThickness = DisplayBorderSize,
            CornerRadius = DisplayCornerRadius,
            Background = DisplayBackground,
            BorderBrush = (display == SelectedDisplay) ? SelectedDisplayBorderColor : DisplayBorderColor,
            Tag = display
        };
        // The raw string puts FriendlyName and DisplayNumber on two centered lines, and its
        // indentation is removed up to the closing quotes.
        border.Child = new TextBlock
        {
            Text = $"""
            {display.FriendlyName}
            {display.DisplayNumber}
            """,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            TextAlignment = TextAlignment.Center,
            Foreground = DisplayTextColor,
            FontSize = DisplayTextFontSize,
        };
        // Each handler captures its own display; clicking the display that is already selected
        // does nothing.
        border.PointerPressed += (_, _) =>
        {
            if (SelectedDisplay != display)
            {
                SelectedDisplay = display;
                InvalidateVisuals();
            }
        };
        // Offsets are shifted by minX and minY before scaling: a box at X 1920 with minX 0 and
        // scale 0.104 lands at left 200.
        Canvas.SetLeft(border, (outer.X - minX) * scale);
        Canvas.SetTop(border, (outer.Y - minY) * scale);
        canvasContainer.Children.Add(border);
    }

    void InvalidateVisuals()
    {
        if (canvasContainer is null)
        {
            return;
        }
        // Relies on Render adding only Border children with a DisplayDetails Tag; any other child
        // would fail this cast.
        foreach (Microsoft.UI.Xaml.Controls.Border child in canvasContainer.Children)
        {
            var display = (DisplayDetails)child.Tag;
            child.BorderBrush = (display == SelectedDisplay) ? SelectedDisplayBorderColor : DisplayBorderColor;
        }
    }
}
