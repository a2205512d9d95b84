/*
 * Draws one of five vessel illustrations onto a caller-supplied SkiaSharp canvas, picked by Type
 * and placed by StartPosition and Size. Draw saves the canvas, maps a fixed 450-unit design space
 * onto the requested box, recreates the shared paint and path, and calls one drawing routine per
 * vessel kind before restoring the canvas. Each routine paints its shapes back to front with the
 * one shared paint, setting its color before every group. Most shapes go through UpdatePath, which
 * replaces the shared path and draws it at once. Hull stripes are drawn as oversized rectangles
 * clipped to a hull outline, and Dispose releases the paint and path but never the canvas.
 */
using System;
using SkiaSharp;
using Syravo.Auxiliary;

namespace Syravo.Backdrop.Components
{
  /// <summary>
  /// Implements IDisposable because each instance owns the native SKPaint and SKPath it creates
  /// during Draw; the canvas passed in is only borrowed.
  /// </summary>
  public class SeaTransport : CreatorExtensions, IDisposable
  {
    /// <summary>
    /// Target canvas captured once by the constructor; every routine draws to it, and Draw pairs
    /// its own Save with Restore so the caller's matrix and clip come back unchanged.
    /// </summary>
    private SKCanvas _canvas;

    /// <summary>
    /// Single paint shared by all shapes of one Draw call; each group sets Color first, since the
    /// paint otherwise still carries the previous group's color. It keeps SKPaint's default fill
    /// style, so path data without a closing command is still filled as if closed.
    /// </summary>
    private SKPaint _paint;
    /// <summary>
    /// Most recently parsed or built path; UpdatePath(string) replaces it and UpdatePath() draws it
    /// as it stands.
    /// </summary>
    private SKPath _path;

    /// <summary>
    /// Edge length of the square design space that all hard-coded coordinates are written in; Draw
    /// divides Size by it to get the scale.
    /// </summary>
    private float _orginialSize = 450f;
    /// <summary>
    /// Rendered edge length in canvas units; at the default of 450 the drawing appears at scale 1.
    /// </summary>
    public float Size { get; set; } = 450f;

    private bool isHarmonic;

    // Public Properties
    public SKPoint StartPosition { get; set; }
    /// <summary>
    /// Base color read by SmalShip for the bow and stripes, by BigShip for the hull and upper
    /// block, and by FishingBoatBig for the sail; FishingBoatSmall and DivingBoat use only fixed
    /// colors.
    /// </summary>
    public SKColor Color { get; set; }
    /// <summary>
    /// Read only by FishingBoatBig, as the base for the lower hull and its stripe shades.
    /// </summary>
    public SKColor SecondColor { get; set; }
    /// <summary>
    /// Selects the routine Draw calls; a value with no matching case draws nothing, though the
    /// canvas is still saved and restored.
    /// </summary>
    public SeaTransportType Type { get; set; }

    // Constructor
    public SeaTransport(SKCanvas canvas)
    {
      // No paint or path exists until the first Draw, so a Dispose before any Draw finds both null
      // and does nothing.
      _canvas = canvas;
    }

    public void Draw()
    {
      // Saves matrix and clip so the translate and scale below are undone by the Restore at the
      // end.
      _canvas.Save();
      // Scale factor from design space to Size: for Size 225 it is 225 / 450 = 0.5; Size 0 gives 0
      // and collapses the drawing.
      float sizeCoefficient = (1f / _orginialSize) * Size;
      // Places StartPosition at the bottom center of the Size-by-Size box. With StartPosition
      // (500, 600) and Size 225 the origin moves to (387.5, 375); after the 0.5 scale the design
      // point (225, 450) lands at (387.5 + 112.5, 375 + 225) = (500, 600).
      _canvas.Translate(StartPosition.X - (Size / 2), StartPosition.Y - Size);
      // Scale is applied after the translate, so the offset above is in canvas units while every
      // later coordinate is in design units.
      _canvas.Scale(sizeCoefficient);

      // The paint from the previous Draw is released and a fresh one made on each call, so no
      // color or alpha carries over between calls.
      _paint?.Dispose();
      _paint = new SKPaint()
      {
        IsAntialias = true,
      };
      // The previous call's path is released here; each of the five routines replaces this empty
      // path with its first UpdatePath(string) call.
      _path?.Dispose();
      _path = new SKPath();

      // The routines share only _paint, _path and _canvas, so within each routine the order of the
      // steps is what decides which shape ends up on top.
      switch (Type)
      {
        case SeaTransportType.SmallShip:
        SmalShip();
        break;

        case SeaTransportType.BigShip:
        BigShip();
        break;
         
        case SeaTransportType.FishingBoatSmall:
        FishingBoatSmall();
        break;
        case SeaTransportType.FishingBoatBig:
        FishingBoatBig();
        break;
         
        case SeaTransportType.DivingBoat:
        DivingBoat();
        break;
      }

      // Restores the state saved at the start, dropping translate and scale; the clip blocks
      // inside the routines have already restored their own saves.
      _canvas.Restore();
    }
   
    // Small Boat
    private void SmalShip()
    {      
      // Ship Paths
      _paint.Color = ColorCreator.CreateColor();
      // Hull outline in design units; it is drawn as the base fill and also parsed again as the
      // stripe clip below, so both uses rely on this same string.
      string aftDeckPath = "M0.6,325.7c0,0,6.5,49,9.5,70.7c3,21.7,22.3,49.7,51.7,49.7s251.3,0,261.3,0s43.7,2,73.3-41.3c29.7-43.3,52.7-79,52.7-79H0.6z";
      UpdatePath(aftDeckPath);
      // A separate path is parsed for clipping because the next UpdatePath call disposes _path;
      // the using releases this copy after the clip block.
      using (SKPath clip = SKPath.ParseSvgPathData(aftDeckPath))
      {
        _canvas.Save();
        // Antialiased intersect clip, so the stripe rectangles show only where they fall inside
        // the hull curve.
        _canvas.ClipPath(clip, SKClipOperation.Intersect, true);

        // stripes
        _paint.Color = SKColor.Parse("#7B5DA8");
        // Rectangles drawn later cover earlier ones where they overlap, so swapping these two
        // steps changes which shade stays visible.
        _canvas.DrawRect("-14.8 385 464.2 56.2", _paint);
        _paint.Color = SKColor.Parse("#6B71B5");
        _canvas.DrawRect("-14.8 412 464.2 56.2", _paint);

        // Removes the clip so the later shapes above the hull line, such as the bow, are not cut
        // off.
        _canvas.Restore();
      } 

      // Windows
      _paint.Color = SKColors.White.WithAlpha(Util.ConvertFloatToAlpha(0.4f));
      // Each reassignment replaces the string and UpdatePath draws it at once, so after this run
      // _path holds only the last oval.
      string windowShinePath = "M146.8,360.7H21.9c-4.5,0-8.2-3.7-8.2-8.2l0,0c0-4.5,3.7-8.2,8.2-8.2h124.9c4.5,0,8.2,3.7,8.2,8.2l0,0C154.9,357.1,151.3,360.7,146.8,360.7z";
      UpdatePath(windowShinePath); 
      windowShinePath = "M174.8,361.3L174.8,361.3c-4.5,0-8.2-3.6-8.2-8.2l0,0c0-4.5,3.6-8.2,8.2-8.2h0c4.5,0,8.2,3.6,8.2,8.2l0,0C183,357.6,179.3,361.3,174.8,361.3z";
      UpdatePath(windowShinePath); 
      windowShinePath = "M202.9,361.3L202.9,361.3c-4.5,0-8.2-3.6-8.2-8.2l0,0c0-4.5,3.6-8.2,8.2-8.2h0c4.5,0,8.2,3.6,8.2,8.2l0,0C211,357.6,207.4,361.3,202.9,361.3z";
      UpdatePath(windowShinePath); 
      windowShinePath = "M365.8,360.7h-12.4c-4.5,0-8.2-3.6-8.2-8.2l0,0c0-4.5,3.6-8.2,8.2-8.2h12.4c4.5,0,8.2,3.6,8.2,8.2l0,0C373.9,357.1,370.3,360.7,365.8,360.7z";
      UpdatePath(windowShinePath); 
      windowShinePath = "M406.9,360.7h-12.4c-4.5,0-8.2-3.6-8.2-8.2l0,0c0-4.5,3.6-8.2,8.2-8.2h12.4c4.5,0,8.2,3.6,8.2,8.2l0,0C415,357.1,411.4,360.7,406.9,360.7z";
      UpdatePath(windowShinePath); 
      windowShinePath = "M230.8,360.7L230.8,360.7c-4.5,0-8.2-3.6-8.2-8.2l0,0c0-4.5,3.6-8.2,8.2-8.2h0c4.5,0,8.2,3.6,8.2,8.2l0,0C238.9,357.1,235.3,360.7,230.8,360.7z";
      UpdatePath(windowShinePath); 

      // Ship Bow
      _paint.Color = AdjustColorBrightness(Color, 20, true);
      string shipBowPath = "M25.7,325.1l24.2-142.8c0-0.2,0.2-0.4,0.4-0.4H129c0.1,0,0.3,0.1,0.4,0.2l31.8,47.6c0.1,0.1,0.2,0.2,0.4,0.2h79c0.2,0,0.4,0.2,0.4,0.4v94.8c0,0.2-0.2,0.4-0.4,0.4H26.1C25.9,325.7,25.6,325.4,25.7,325.1z";
      UpdatePath(shipBowPath);

      // Ship Flag
      _paint.Color = ColorCreator.CreateColor().WithAlpha(Util.ConvertFloatToAlpha(RandomValues.RandFloat()));
      // A point list rather than SVG path data: CreatePolygon is given the existing _path, which
      // is then drawn directly instead of through UpdatePath.
      string flagColorPath = "36.3,261.7 241,261.7 241,293.8 30.3,293.8";
      PathExtensions.CreatePolygon(_path, flagColorPath);
      _canvas.DrawPath(_path, _paint);

      // Ship Stripes
      _paint.Color = Color;
      // Path data with no closing command; with the fill style the last point joins back to the
      // first, so this fills the whole stepped area.
      string shipStripePath = "M417.7,325.7l-13.5-41.2c-1.3-4-5.1-6.7-9.3-6.7h-18.6c-4.2,0-7.9-2.7-9.3-6.7l-11.5-34.4c-1.3-4-5.1-6.7-9.3-6.7l-18,0c-4.2,0-7.9-2.7-9.3-6.7l-11.6-34.7c-1.3-4-5.1-6.7-9.3-6.7h-47.3c-5.4,0-9.8,4.4-9.8,9.8v133.9";
      UpdatePath(shipStripePath);
      _paint.Color = ColorCreator.CreateColor();
      shipStripePath = "M65.4,147.2v-8.8c0-5.8,4.7-10.5,10.5-10.5h6.7c4.3,0,8.1,2.6,9.7,6.6l5.1,12.8";
      UpdatePath(shipStripePath);
      _paint.Color = ColorCreator.CreateColor();
      shipStripePath = "M49.9,183l5.1-28.9c0.8-4.6,4.8-8,9.5-8h46.6c4.3,0,8,2.8,9.2,6.9l8.9,29.9";
      UpdatePath(shipStripePath);

      // Ship Windows
      _paint.Color = SKColor.Parse("#303030");
      // All these windows share the one dark color set just above; each string goes to a DrawRect
      // overload that takes text.
      foreach (var windowPath in new string[] {
        // Side 1
        "265 253.8 16.3 16.3",
        "297.6 254 16.3 16.3",
        "328.9 254 16.3 16.3",
        // Side 2
        "265.1 285.6 16.3 16.3",
        "297.7 285.7 16.3 16.3",
        "329 285.7 16.3 16.3",

        // Half Cross
        "74.2 158.8 9.5 9.5",
        "92.7 158.8 9.5 9.5",

        // Big Cross
        "115.7 202.3 16.3 16.3",
        "58.4 202.3 16.3 16.3",
        "87.1 202.3 16.3 16.3",
      })
      _canvas.DrawRect(windowPath, _paint);
    }

    // Big Boat
    private void BigShip()
    {
      // Ship Paths
      _paint.Color = Color;
      // Hull base drawn first in Color; the dark edge pieces, translucent shading and windows that
      // follow are layered over it.
      string shipBowPath = "M135.1,257c0-5.5-4.5-10-10-10H58.6c-5.5,0-10,4.5-10,10v13.8c0,5.5,3.8,10,8.4,10s8.4,4.5,8.4,10v50.8c0,5.5-4.5,10-10,10h-4.2c-5.5,0-10,4.5-10,10v2.5c0,5.5,4.5,10,10,10h73.8c5.5,0,10-4.5,10-10V257z";
      UpdatePath(shipBowPath);

      // Back Edge
      SKColor shipDark = SKColor.Parse("#394037"); 
      _paint.Color = shipDark;
      _canvas.DrawRect("121.6 254 13.5 120.1", _paint);
      _canvas.DrawRect("48.6 246.4 86.5 13.5", _paint);

      shipBowPath = "M121.6,295.8h-20.4c-3.8,0-6.9-3.1-6.9-6.9v0c0-3.8,3.1-6.9,6.9-6.9h20.4V295.8z";
      UpdatePath(shipBowPath);

      shipBowPath = "M94.7,215.7L94.4,245c0,4.7,4.7,8,9.1,6.3l0.2-0.1c2.6-1,4.3-3.5,4.3-6.2v-29.2c0-3.7-3-6.7-6.7-6.7h0C97.7,209.1,94.7,212.1,94.7,215.7z";
      UpdatePath(shipBowPath);

      // Reused for all three window groups as well as the two small rounded squares drawn next.
      SKColor light = SKColor.Parse("#333333"); 
      _paint.Color = light;
      string boatRoundedRect = "M110.2,319.8h-4.6c-2.4,0-4.4-2-4.4-4.4v-4.6c0-2.4,2-4.4,4.4-4.4h4.6c2.4,0,4.4,2,4.4,4.4v4.6C114.7,317.9,112.7,319.8,110.2,319.8z";
      UpdatePath(boatRoundedRect);
      boatRoundedRect = "M110.3,340.7h-4.6c-2.4,0-4.4-2-4.4-4.4v-4.6c0-2.4,2-4.4,4.4-4.4h4.6c2.4,0,4.4,2,4.4,4.4v4.6C114.7,338.7,112.8,340.7,110.3,340.7z";
      UpdatePath(boatRoundedRect);

      // Boat Colors
      SKColor dark = SKColor.Parse("#454545").WithAlpha(Util.ConvertFloatToAlpha(0.3f));
      _paint.Color = dark;
      string boatEdgePath = "M85.9,247H58.6c-5.5,0-10,4.5-10,10v13.8c0,5.5,3.8,10,8.4,10s8.4,4.5,8.4,10v50.8c0,5.5-4.5,10-10,10h-4.2c-5.5,0-10,4.5-10,10v2.5c0,5.5,4.5,10,10,10h34.7";
      UpdatePath(boatEdgePath);
      _paint.Color = Color;
      // Upper block outline as x,y pairs; after CreatePolygon it is drawn straight from _path, the
      // same way UpdatePath() does below.
      string boatTop = "242.9,247 371,247 371,300 242.9,302.2";
      PathExtensions.CreatePolygon(_path, boatTop);
      _canvas.DrawPath(_path, _paint);

      // Windows
      _paint.Color = light; 
      foreach (var windowRect in new string[] {
          "M273.1,289.8h-4.2c-2.5,0-4.6-2-4.6-4.6v-17.6c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v17.6C277.6,287.7,275.6,289.8,273.1,289.8z",
          "M297.6,289.8h-4.2c-2.5,0-4.6-2-4.6-4.6v-17.6c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v17.6C302.1,287.7,300.1,289.8,297.6,289.8z",
          "M322.1,289.8h-4.2c-2.5,0-4.6-2-4.6-4.6v-17.6c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v17.6C326.7,287.7,324.6,289.8,322.1,289.8z",
          "M346.6,289.8h-4.2c-2.5,0-4.6-2-4.6-4.6v-17.6c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v17.6C351.2,287.7,349.2,289.8,346.6,289.8z"})
      UpdatePath(windowRect); 
      
      // Down Edge
      _paint.Color = shipDark;
      shipBowPath = "M373.7,247.3H236.5v-8.2h137.1c2.3,0,4.1,1.8,4.1,4.1v0C377.7,245.5,375.9,247.3,373.7,247.3z";
      UpdatePath(shipBowPath);
      _canvas.DrawRect("236.5 239.1 8.8 63.6", _paint);
      
      // Light 2
      _paint.Color = dark;
      _canvas.DrawRect("242.9 247 40.4 60.4", _paint);

      // Up Deck
      _paint.Color = ColorCreator.CreateColor(); 
      string upDeckPath = "398,360 398,300 249.7,300 249.7,380.8 398,380.8";
      PathExtensions.CreatePolygon(_path, upDeckPath);
      // Draws _path as CreatePolygon left it, without parsing any string.
      UpdatePath();

      // Windows
      _paint.Color = light; 
      foreach (var windowRect in new string[] {
          "M355.3,337.3H351c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C359.8,335.2,357.8,337.3,355.3,337.3z",
          "M330.6,337.3h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C335.1,335.2,333.1,337.3,330.6,337.3z",
          "M305.9,337.3h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C310.5,335.2,308.4,337.3,305.9,337.3z",
          "M281.4,337.3h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C285.9,335.2,283.9,337.3,281.4,337.3z"})
      UpdatePath(windowRect);

      // Edges
      _paint.Color = shipDark;
      shipBowPath = "M400.5,300.8h-154v-8.1h154c2.2,0,4.1,1.8,4.1,4.1l0,0C404.5,299,402.7,300.8,400.5,300.8z";
      UpdatePath(shipBowPath);
      shipBowPath = "M250.9,388.2L250.9,388.2c-2.4,0-4.4-2-4.4-4.4v-91.1h8.8v91.1C255.3,386.2,253.3,388.2,250.9,388.2z";
      UpdatePath(shipBowPath);

      // Light 2
      _paint.Color = dark;
      _canvas.DrawRect("256.4 296.7 35 77.4", _paint);

      // Down Deck
      _paint.Color = ColorCreator.CreateColor(); 
      string downDeckPath = "148,374.1 148,280.9 245.2,280.9 263.2,280.9 263.2,380.8 148,380.8";
      PathExtensions.CreatePolygon(_path, downDeckPath);
      UpdatePath();

      // Trans
      _paint.Color = SKColor.Parse("#FBF6B8");
      _canvas.DrawRect("148 280.3 115.1 53.6", _paint);

      // Edges
      _paint.Color = shipDark;
      shipBowPath = "M265.8,284H143.5v-8.2h122.3c2.3,0,4.1,1.8,4.1,4.1v0C269.9,282.2,268.1,284,265.8,284z";
      UpdatePath(shipBowPath);
      _canvas.DrawRect("143.5 275.8 8.8 105", _paint);

      // Windows
      _paint.Color = light;   
      foreach (var windowRect in new string[] {
          "M183,363.7h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C187.6,361.6,185.5,363.7,183,363.7z",
          "M207.4,363.7h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C212,361.6,210,363.7,207.4,363.7z",
          "M207.4,363.7h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C212,361.6,210,363.7,207.4,363.7z",
          "M231.7,362.9h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C236.3,360.9,234.3,362.9,231.7,362.9z",
          "M174.2,318.3H170c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C178.8,316.3,176.8,318.3,174.2,318.3z",
          "M199.1,318.3h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C203.6,316.3,201.6,318.3,199.1,318.3z",
          "M223.9,318.3h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C228.4,316.3,226.4,318.3,223.9,318.3z",
          "M248.6,318.3h-4.2c-2.5,0-4.6-2-4.6-4.6v-9.8c0-2.5,2-4.6,4.6-4.6h4.2c2.5,0,4.6,2,4.6,4.6v9.8C253.2,316.3,251.1,318.3,248.6,318.3z"})
      UpdatePath(windowRect);

      // Middle Light
      _paint.Color = dark;
      string middleLightPath = "147.2,280.3 171.3,279.9 171.3,333.9 180.1,333.9 180.1,378 147.1,378";
      PathExtensions.CreatePolygon(_path, middleLightPath);
      UpdatePath();

      // Down Part
      _paint.Color = SKColor.Parse("#B0B0B0"); 
      // Lower hull outline, drawn in a fixed grey and then parsed again as the stripe clip below.
      string downPath = "M13.5,367.4c0,0-5.6,75,74.7,75s264.8,0,264.8,0s85.4-3.9,85.4-94.4H287l-13.8,20.2L13.5,367.4z";
      UpdatePath(downPath);

      // Stripes
      _paint.Color = ColorCreator.CreateColor(); 
      // Same clip pattern as in SmalShip: a separate parsed copy of downPath bounds the stripe so
      // it follows the hull curve.
      using (SKPath clip = SKPath.ParseSvgPathData(downPath))
      {
        _canvas.Save();
        _canvas.ClipPath(clip, SKClipOperation.Intersect, true);

        // The polygon reaches from x -16 to 446 and down to y 450, past the hull, so its visible
        // edge comes from the clip.
        string blueTopPath = "-16,382.3 280.8,383.2 294.6,362.9 446,362.9 446,450 -17.8,450";
        PathExtensions.CreatePolygon(_path, blueTopPath);
        UpdatePath();

        _canvas.Restore();
      }    
 
      // Light
      _paint.Color = dark;
      string lightPath = "M27.3,382.5c0,0,3.9,45,51.7,46.1s47.7,1.1,47.7,1.1s-30.3-20.8-32.3-46.6";
      UpdatePath(lightPath);
      lightPath = "364.2,363.4 353.6,376.9 285.8,376.9 295.1,363.4";
      PathExtensions.CreatePolygon(_path, lightPath);
      UpdatePath();

      // White Windows
      _paint.Color = SKColor.Parse("#FFFFFF").WithAlpha(Util.ConvertFloatToAlpha(0.4f));
      _canvas.DrawRect("187.6 388.6 13.3 13.3", _paint);
      _canvas.DrawRect("136.7 388.6 13.3 13.3", _paint);
      _canvas.DrawRect("162 388.6 13.3 13.3", _paint);

      string windowShinePath = "M370.2,387.5h-40.4c-3.7,0-6.7-3-6.7-6.7l0,0c0-3.7,3-6.7,6.7-6.7h40.4c3.7,0,6.7,3,6.7,6.7l0,0C376.9,384.5,373.9,387.5,370.2,387.5z";
      UpdatePath(windowShinePath);
      windowShinePath = "M392.7,387.5L392.7,387.5c-3.7,0-6.7-3-6.7-6.7l0,0c0-3.7,3-6.7,6.7-6.7h0c3.7,0,6.7,3,6.7,6.7l0,0C399.3,384.5,396.3,387.5,392.7,387.5z";
      UpdatePath(windowShinePath);
    }

    // Fisherman Small
    private void FishingBoatSmall()
    {
      // Uses only fixed colors; neither Color nor SecondColor affects this vessel.
      _paint.Color = SKColor.Parse("#97CFEC");
      string blueStripePath = "M221.3,37L78.5,300.8c-2.6,4.8-0.3,8.8,5.2,8.8h137.5";
      UpdatePath(blueStripePath);
      blueStripePath = "M238.4,63.7L352.3,274c2.6,4.8,0.3,8.8-5.2,8.8H238.4";
      UpdatePath(blueStripePath);

      _paint.Color = SKColor.Parse("#232323");
      // Drawn after the two blue shapes, whose left and right edges start at x 221.3 and 238.4, so
      // this bar spanning exactly that range covers the gap between them.
      string grayStripePath = "M238.4,32v316.4h-17.1V32v-5.3c0-4.7,3.8-8.6,8.6-8.6c4.7,0,8.6,3.8,8.6,8.6V32z";
      UpdatePath(grayStripePath);

      _paint.Color = SKColor.Parse("#2D3996");
      string boatPath = "M122.1,375.9l-0.1-14.7c0-6.6,5.3-12.3,11.9-12.7l162.3-10.1c6.6-0.4,13.8,4.4,15.9,10.6l5.2,14.8";
      UpdatePath(boatPath);
      _paint.Color = SKColor.Parse("#173F51");
      // Drawn after the shape above so that where the two overlap this darker polygon lies on top.
      boatPath = "53.4,379.1 122,374.8 396.6,357.7 340.4,445 75.6,445";
      PathExtensions.CreatePolygon(_path, boatPath);
      UpdatePath();
       
      _paint.Color = SKColor.Parse("#FFFFFF").WithAlpha(Util.ConvertFloatToAlpha(0.3f));
      string glassPath = "M326,394l-154.7,8l-0.8,0c-4.4,0-8-3.6-8-8c0-4.4,3.6-8,8-8l155.5-8l0,0c4.4,0,8,3.6,8,8C334,390.4,330.4,394,326,394L326,394z";
      UpdatePath(glassPath);
      // The circle shares the translucent paint of the highlight drawn just before it.
      _canvas.DrawCircle(352.5f, 384.9f, 8f, _paint);
    }
   
    // Fisherman Big
    private void FishingBoatBig()
    {
      // Top Edge
      SKColor darkGray = SKColor.Parse("#312D2E"); 
      _paint.Color = darkGray;
      string edgePath = "M241.5,341h-127c-2,0-3.6-1.6-3.6-3.6v0c0-2,1.6-3.6,3.6-3.6h127";
      UpdatePath(edgePath);

      // KIND OF SAIL
      SKColor sailColor = Color; 
      // The sail takes Color directly; the later panel uses a brightened copy of the same color.
      _paint.Color = sailColor;
      string sailPath = "247.6,46 255.1,359.1 375.4,359.1";
      PathExtensions.CreatePolygon(_path, sailPath);
      UpdatePath();

      // HIGHLIGHTS
      _paint.Color = darkGray;
      sailPath = "249,30.9 247.2,48.5 392,402.4 399.6,401";
      PathExtensions.CreatePolygon(_path, sailPath);
      UpdatePath();
      _paint.Color = AdjustColorBrightness(sailColor, 60, true);
      sailPath = "242.3,30.9 117.5,333.8 242.4,333.8";
      PathExtensions.CreatePolygon(_path, sailPath);
      UpdatePath();
      
      // STRIPE
      _paint.Color = darkGray;
      sailPath = "M241.5,385.9l0.6-367.5c0-1.9,1.5-3.4,3.4-3.4h0c1.9,0,3.4,1.5,3.4,3.4L256,386";
      UpdatePath(sailPath);


      // EVERYTHING ELSE
      _paint.Color = SKColor.Parse("#393A3E");
      _canvas.DrawCircle(126.3f, 359.8f, 3.7f, _paint);

      string boatStripe = "M127.3,363.6l-10.6,37.2h42.8l15.1-14.9c0,0-5.3-19.7-6.8-26c0,0-1.5-3.7-6.5-3.7c-5-0.1-34.1,0-34.1,0L127.3,363.6z";
      UpdatePath(boatStripe);

      _paint.Color = SKColor.Parse("#1A1B1C");
      boatStripe = "M129.5,393.1l7.5-29.5l21.8-0.3c0,0,5.4,14.9,5.2,18.7s-0.8,7.3-3.8,9.3c-3,2-2.5,2-6.8,2.2C149.1,393.6,129.5,393.1,129.5,393.1z";
      UpdatePath(boatStripe);

      // BOAT MAIN COLOR
      SKColor boatColor = SecondColor; 
      // The upper hull band uses a shade of SecondColor made by AdjustColorBrightness with false,
      // while the clipped stripes below use SecondColor itself and two shades made with true.
      _paint.Color = AdjustColorBrightness(boatColor, 10, false);
      string bottomBoatPath = "M159.6,400.8l15-14.8l137.1,0.1c0,0,4.5-0.4,9.9,4.9c5.4,5.4,9.8,9.8,9.8,9.8H159.6z";
      UpdatePath(bottomBoatPath);
      // Inline outline used only as a clip and never drawn itself; the three rectangles inside
      // take their shape from it.
      using (SKPath clip = SKPath.ParseSvgPathData("M49.8,446c0,0-6.4-2.5-6.4-6.3c0-3.8-1.3-3.8,7.1-12.2c8.5-8.4,18.4-20.6,38.7-25.3c0,0,5.4-1.3,20-1.4c14.6-0.1,60.4,0.1,60.4,0.1l85.8-0.1l76.3,0l70.4,0.3c0,0,3.5,0,4.4,3.8c0.9,3.8-0.8,4.3-4.3,7.8c-3.5,3.5-17.2,19.8-24.5,24.5c-7.3,4.7-15.7,8.8-23,8.8C347.4,446,49.8,446,49.8,446z"))
      {
        _canvas.Save();
        _canvas.ClipPath(clip, SKClipOperation.Intersect, true);

        // stripes
        _paint.Color = boatColor;
        _canvas.DrawRect("43.3 400.7 438.4 114.7", _paint);
        _paint.Color = AdjustColorBrightness(boatColor, 40, true);
        _canvas.DrawRect("36.6 422.7 410 49.5", _paint);
        _paint.Color = AdjustColorBrightness(boatColor, 20, true);
        _canvas.DrawRect("24.7 434.6 410 63.9", _paint);

        _canvas.Restore();
      }  
    }
    
    // DIVING BOAT
    private void DivingBoat()
    {
      // TOP
      _paint.Color = SKColor.Parse("#BA3A64");
      // Fixed palette only; neither Color nor SecondColor is read in this routine.
      string topPath = "M271.4,207L271.4,207c-4.6,0-8.4-3.8-8.4-8.4v-68.2c0-4.6,3.8-8.4,8.4-8.4h0c4.6,0,8.4,3.8,8.4,8.4v68.2C279.8,203.2,276,207,271.4,207z";
      UpdatePath(topPath);

      _paint.Color = SKColor.Parse("#B56F81");
      topPath = "M237.5,233.8v-44.9c0-5.5,4.5-10,10-10h48c5.5,0,10,4.5,10,10v44.9";
      UpdatePath(topPath);

      _paint.Color = SKColor.Parse("#C67789");
      topPath = "M173.1,376.8c-5.5,0.1-9.3-4.2-8.5-9.6l20.7-133.3c0.8-5.4,6-9.9,11.5-9.9h192.7c5.5,0,8,4,5.5,8.9l-13.6,26.9c-2.5,4.9-4.5,13.4-4.5,18.9v83.1c0,5.5-4.5,10.1-10,10.2L173.1,376.8z";
      UpdatePath(topPath);

      string topWindows = "M185.5,368.3c-5.5,0.1-9.3-4.2-8.5-9.6L195,244c0.9-5.4,6-9.9,11.5-9.9l167.2-0.6c5.5,0,8.1,4,5.7,9l-10.5,22c-2.4,5-4.3,13.5-4.3,19V354c0,5.5-4.5,10.1-10,10.2L185.5,368.3z";
      _paint.Color = SKColor.Parse("#D88091");
      UpdatePath(topWindows);
       
      // DOWN
      _paint.Color = SKColor.Parse("#644E56");
      string downFill = "M37.1,329.9v-69.4c0-5.5,4.5-10.2,10-10.4l29.4-1.1c5.5-0.2,10.7,4.1,11.7,9.5l12.1,71.3";
      UpdatePath(downFill);

      _paint.Color = SKColor.Parse("#6E5862");
      downFill = "M37.1,288.1v-30.3c0-5.5,4.5-10.2,10-10.4l29.4-1.1c5.5-0.2,10.7,4.1,11.7,9.5l5.5,32.6";
      UpdatePath(downFill);

      _paint.Color = SKColor.Parse("#010101");
      foreach (var buttonPath in new string[] {
        "M248.1,269H244c-3.6,0-6.4-2.9-6.4-6.4v-4.1c0-3.6,2.9-6.4,6.4-6.4h4.1c3.6,0,6.4,2.9,6.4,6.4v4.1C254.5,266.2,251.7,269,248.1,269z",
        "M282.1,269h-4.1c-3.6,0-6.4-2.9-6.4-6.4v-4.1c0-3.6,2.9-6.4,6.4-6.4h4.1c3.6,0,6.4,2.9,6.4,6.4v4.1C288.5,266.2,285.6,269,282.1,269z",
        "M316.1,269h-4.1c-3.6,0-6.4-2.9-6.4-6.4v-4.1c0-3.6,2.9-6.4,6.4-6.4h4.1c3.6,0,6.4,2.9,6.4,6.4v4.1C322.5,266.2,319.6,269,316.1,269z",
        "M350,269h-4.1c-3.6,0-6.4-2.9-6.4-6.4v-4.1c0-3.6,2.9-6.4,6.4-6.4h4.1c3.6,0,6.4,2.9,6.4,6.4v4.1C356.4,266.2,353.5,269,350,269z",
        "M214.4,269h-4.1c-3.6,0-6.4-2.9-6.4-6.4v-4.1c0-3.6,2.9-6.4,6.4-6.4h4.1c3.6,0,6.4,2.9,6.4,6.4v4.1C220.8,266.2,217.9,269,214.4,269z",
        "M273.5,210.8h-4.1c-3.6,0-6.4-2.9-6.4-6.4v-4.1c0-3.6,2.9-6.4,6.4-6.4h4.1c3.6,0,6.4,2.9,6.4,6.4v4.1C279.9,208,277,210.8,273.5,210.8z"})
      UpdatePath(buttonPath);

      // SMALL FILL
      _paint.Color = SKColor.Parse("#C67789");
      downFill = "M181.8,284.2h56.1c2.9,0,5.2,2.3,5.2,5.2l0,0c0,2.9-2.3,5.2-5.2,5.2h-56.1";
      UpdatePath(downFill);
      downFill = "M178.6,305h56.1c2.9,0,5.2,2.3,5.2,5.2v0c0,2.9-2.3,5.2-5.2,5.2h-56.1";
      UpdatePath(downFill);
       
      // GREEN
      _paint.Color = SKColor.Parse("#37A885");
      // Hull outline, drawn here and later parsed again as the clip for the four stripe
      // rectangles, which are drawn last and so lie over anything earlier in the same area.
      string downGreenPath = "M168.9,329c-145.7-1.2-145.7,0-145.7,0s-13.9,0.7-13.9,14.1c-0.2-0.2-5.2,82.3,63.3,93c69.6,10.9,162.4,6.3,185.8,3.6c27.9-3.2,123-6.3,162.5-72c41.3-68.8,23.9-73.4,13.8-73.4c-8.3,0-104.1,0.3-143.7,0.3c-10.1,0-19.4,5.5-24.2,14.3l-5.2,9.3C258,324.9,251,329,243.4,329L168.9,329z";
      UpdatePath(downGreenPath);

      // WHITES
      _paint.Color = SKColor.Parse("#FFFFFF").WithAlpha(Util.ConvertFloatToAlpha(0.4f));
      foreach (var windowPath in new string[] {
        "M321.8,321.7L321.8,321.7c-4.7,0-8.5-3.8-8.5-8.5v0c0-4.7,3.8-8.5,8.5-8.5h0c4.7,0,8.5,3.8,8.5,8.5v0C330.2,317.9,326.4,321.7,321.8,321.7z",
        "M355.7,321.7L355.7,321.7c-4.7,0-8.5-3.8-8.5-8.5v0c0-4.7,3.8-8.5,8.5-8.5h0c4.7,0,8.5,3.8,8.5,8.5v0C364.2,317.9,360.4,321.7,355.7,321.7z",
        "M389.7,321.7L389.7,321.7c-4.7,0-8.5-3.8-8.5-8.5v0c0-4.7,3.8-8.5,8.5-8.5l0,0c4.7,0,8.5,3.8,8.5,8.5v0C398.2,317.9,394.4,321.7,389.7,321.7z",

        "M159.4,359L159.4,359c-4.7,0-8.5-3.8-8.5-8.5l0,0c0-4.7,3.8-8.5,8.5-8.5h0c4.7,0,8.5,3.8,8.5,8.5l0,0C167.9,355.2,164.1,359,159.4,359z",
        "M127.6,359H33.5c-4.7,0-8.5-3.8-8.5-8.5l0,0c0-4.7,3.8-8.5,8.5-8.5h94.2c4.7,0,8.5,3.8,8.5,8.5l0,0C136.1,355.2,132.3,359,127.6,359z"})
        UpdatePath(windowPath); 

      // Same clip pattern as the other hulls: a separate parsed copy keeps the outline alive while
      // UpdatePath keeps replacing _path.
      using (SKPath clip = SKPath.ParseSvgPathData(downGreenPath))
      {
        _canvas.Save();
        _canvas.ClipPath(clip, SKClipOperation.Intersect, true);

        // stripes
        _paint.Color = SKColor.Parse("#447B77");
        _canvas.DrawRect("-22.8 372.2 532.6 138.5", _paint);
        _paint.Color = SKColor.Parse("#3B406D");
        _canvas.DrawRect("-34 387.8 567.5 149.2", _paint);
        _paint.Color = SKColor.Parse("#2C3966");
        _canvas.DrawRect("-22.8 406.6 567.5 149.2", _paint);
        _paint.Color = SKColor.Parse("#1A3F71");
        _canvas.DrawRect("-8.5 423.2 567.5 149.2", _paint);

        _canvas.Restore();
      }
    }
      
    // This method is used to update the path
    private void UpdatePath(string pathData)
    {
      // Releases the previous path before parsing, so only one shared path is alive at a time;
      // callers that need an outline to outlive the next call, such as the clip outlines, parse
      // their own copy.
      _path?.Dispose();
      _path = SKPath.ParseSvgPathData(pathData);
      // Draws with the paint as currently configured, so callers set the color before calling.
      _canvas.DrawPath(_path, _paint);
    }

    // This method is used to update the path with previous data
    private void UpdatePath()
    {
      // Draws _path without replacing it; used after PathExtensions.CreatePolygon has filled it
      // from a point list.
      _canvas.DrawPath(_path, _paint);
    }
    public void Dispose()
    {
      // Releases what Draw created; the canvas is left alone because it was supplied by the
      // caller.
      _path?.Dispose();
      _paint?.Dispose();
    }
  }
}
