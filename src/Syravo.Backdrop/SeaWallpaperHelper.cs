/*
 * Composes a seaside/underwater wallpaper on one canvas from component objects (Sky, Bush, Cloud,
 * Hill, Fish, SeaTransport, Sea). Each component is configured through properties and then drawn.
 * The helper stores the canvas and its size, and derives _unit so that sizes given in units scale
 * with the canvas. DrawWallpaper1 shows the intended order: soil, then hills and fish interleaved
 * with sea.ReDraw calls at rising opacity, so later layers land on top of earlier ones. It
 * inherits the colour helpers from CreatorExtensions.
 */
using System;
using SkiaSharp;
using Syravo.Backdrop.Components;

namespace Syravo.Backdrop
{

    public class SeaWallpaperHelper : CreatorExtensions
    {
        private readonly SKCanvas myCanvas;
        private readonly float _width;
        private readonly float _height;
        private readonly float _unit;
        public SeaWallpaperHelper(SKCanvas canvas, float width, float height)
        {
            _width = width;
            _height = height;
            myCanvas = canvas;
            // _unit is height over width, so a 1080 × 1920 canvas gives about 1.78, and a fish
            // size of 30 becomes about 53.
            _unit = _height / _width;
        }

        /// <summary>
        /// Every draw replaces all three colours, so one Fish instance reused across calls gets new
        /// colours each time.
        /// </summary>
        public static void ChangeFishColors(Fish fish)
        {
	        fish.FinColor = Syravo.Backdrop.ColorCreator.CreateColor();
	        fish.BodyColor = Syravo.Backdrop.ColorCreator.CreateColor();
	        fish.TextureColor = Syravo.Backdrop.ColorCreator.CreateColor();
        }

        /// <summary>
        /// The sky line sits at half the height. With a skew of 0, the ripple start and end points
        /// both lie on that line. The sky line is returned so it can be passed to CreateSea, and
        /// the Sky is disposed right after it is drawn.
        /// </summary>
        public float DrawSky(SKColor color, byte alphaRise = 20, byte alphaStart = 40, int totalRipple = 10)
        {
	        float skyLine = _height / 2;
	        int skew = 0;

            var sky = new Sky(myCanvas, alphaStart, alphaRise)
            {
                SkyLine = skyLine,
                Skewer = skew,
                SkyRippleCount = totalRipple,
                SkyRippleStart = new SKPoint(0, skyLine),
                SkyRippleEnd = new SKPoint(_width, skyLine - skew),
                Color = color
            };

            sky.Draw();
            sky.Dispose();
            return skyLine;
        }
        
        public void DrawBushes(SKColor col)
        {
	        // A single paint and Bush instance serve the whole row; only position and width change
	        // between draws.
	        using var bushPaint = new SKPaint {IsAntialias = true, Color = col};
	        Bush bush = new Bush(myCanvas);
	        bush.BushPaint = bushPaint;

	        var position = new SKPoint(0,_height);
	        bool narrow = false; //false = maxSpacing;
	        
	        while (true)
	        {
		        // Widths alternate between narrow (20–39) and wide (50–89).
		        var bushWidth = narrow ? RandomValues.RandInt(20, 40) : RandomValues.RandInt(50, 90);
		        bush.StartPosition = position;
		        bush.Width = bushWidth;
		        bush.Draw();
		        
		        // The check runs after drawing, so one final bush is drawn starting past the right
		        // edge, which keeps the row covering the full width.
		        if (position.X > _width)
			        break;
		        position.X += bushWidth;
		        narrow = !narrow;
	        }
	        
	        
	        position = new SKPoint(0, _height);
	        // The second pass is 10% darker in luminosity at alpha 90. It keeps the last narrow
	        // value from the first loop, and it steps by the radius, not the diameter, so the
	        // circles overlap.
	        bushPaint.Color = AdjustColorBrightness(bushPaint.Color, 10, true).WithAlpha(90);
	        
	        while (true)
	        {
		        var radius = narrow ? RandomValues.RandInt(5, 10) : RandomValues.RandInt(20,30);
		        myCanvas.DrawCircle(position,radius,bushPaint);
		        
		        if (position.X > _width)
			        break;
		        position.X += radius;
		        narrow = !narrow;
	        }
		}

        public void DrawClouds()
        {
    		var cloud = new Cloud(myCanvas, _width, 0);
            cloud.Type = CloudType.Heavy;
            // ConvertFloatToAlpha turns 0.1–0.3 into alpha values of about 25 to 76.
            cloud.Alpha = Util.ConvertFloatToAlpha(RandomValues.RandFloat(0.1f, 0.3f));
            cloud.Draw();
            cloud.Dispose();
        }

        public void DrawFish(Fish fish, Fishes fisheType, int minSize, int maxSize)
        {
	        ChangeFishColors(fish);

	        // The borders keep the start point at least one fish size from the left, right and
	        // bottom edges, and below 60% of the height plus one size.
	        fish.Size = _unit * RandomValues.RandInt(minSize, maxSize);
	        var leftBorder = fish.Size;
	        var rightBorder = _width - fish.Size;
	        var topBorder = _height * 0.6f + fish.Size;
	        var downBorder = _height - fish.Size;

	        // If the fish is so large that a lower border exceeds its upper border, Random.Next
	        // throws.
	        fish.StartPosition = RandomValues.RanPoint(leftBorder, rightBorder, topBorder, downBorder);
	        fish.Type = fisheType;
	        fish.Draw();

        }

        public void DrawHill(SKColor col, float hillWidth, SKPoint hillPos, Hill hill, int shadeAmmount)
        {
	        hill.Width = hillWidth;
			// Hills are always 40% as tall as they are wide.
			hill.Height = hillWidth * 0.4f;
			hill.StartPosition = hillPos;
			// shadeAmmount is a percentage of the current luminosity; 20 makes the hill 20% darker
			// than col.
			hill.Color = AdjustColorBrightness(col, shadeAmmount, true);
			hill.Draw();
        }

        public void DrawShip(float transportSize, SeaTransportType type, SKPoint pos, SKColor color = new SKColor() ,SKColor color2 = new SKColor())
        {
			SeaTransport transport = new SeaTransport(myCanvas);
			transport.Type = type;
			transport.Size = transportSize;
			transport.StartPosition = pos;
            transport.Color = color;
			transport.SecondColor = color2;
			transport.Draw();
        }

        /// <summary>
        /// Hills and fish are drawn through the helper argument, not through this instance. The one
        /// Hill and one Fish are reused for every layer. The sea must already exist, and each
        /// ReDraw covers whatever has been drawn before it.
        /// </summary>
        public void DrawWallpaper1(SeaWallpaperHelper helper,Sea sea,Fish fish, SKColor col)
        {

            // With _unit ≈ 1.78 (1080 × 1920) the first hill is about 373 pixels wide.
            float hillWidth = _unit * 210;

            SKPoint hillPoint = new SKPoint(_width / 2,_height);

            DrawSoil(col);
            
            Hill hill = new Hill(myCanvas);
            hill.IsSharpTop = false;

            helper.DrawHill(col, hillWidth, hillPoint, hill, 20);

			helper.DrawFish(fish, Fishes.Clay, 24, 42);
			helper.DrawFish(fish, Fishes.Tang, 24, 42);

            sea.ReDraw(0.2f);

            // The second hill starts 60% of the first hill's width to the right and is only 132
            // units wide.
            hillPoint.X +=  hillWidth * 0.6f;


            hillWidth = _unit * 132;

            helper.DrawHill(col, hillWidth, hillPoint, hill, 10);

            helper.DrawFish(fish, Fishes.Clay, 42, 72);
            helper.DrawFish(fish, Fishes.Tang, 42, 72);
            helper.DrawFish(fish, Fishes.JellyFish, 42, 60);

            
            sea.ReDraw(0.4f);
            helper.DrawFish(fish, Fishes.Tang, 42, 72);
            helper.DrawFish(fish, Fishes.JellyFish, 42, 60);

            sea.ReDraw(0.7f);
        }

        public void DrawSoil(SKColor color)
        {
			using SKPaint soilPaint = new SKPaint();
            soilPaint.Color = color.WithAlpha(Util.ConvertFloatToAlpha(0.35f));
            soilPaint.IsAntialias = true;



            // The soil band is 60 units high; at _unit ≈ 1.78 that is about 107 pixels.
            float soilHeight = this._unit * 60f;

            // The left edge of both soil layers starts 60% of the band height above the bottom.
            var soilStart = new SKPoint(0,_height-soilHeight * 0.6f);



            using var soilPath2 = new SKPath();
            soilPath2.MoveTo(soilStart);
			// The back layer is a single quadratic curve from the left start point to the
			// bottom-right corner, closed along the bottom edge, drawn at alpha 89 (0.35 × 255
			// truncated).
			soilPath2.QuadTo(new SKPoint(_width * 0.5f,_height - soilHeight),new SKPoint(_width,_height));
			soilPath2.LineTo(0, _height);

			myCanvas.DrawPath(soilPath2, soilPaint);

			// The front layer reuses the paint at alpha 229 (0.9 × 255 truncated).
			soilPaint.Color = color.WithAlpha(Util.ConvertFloatToAlpha(0.9f));

			using var soilPath = new SKPath();
            soilPath.MoveTo(soilStart);

            SKPoint[] soilPoints = new[] {
	            new SKPoint(_width * 0.2f,_height - soilHeight * 0.25f),
	            new SKPoint(_width * 0.4f,_height - soilHeight * 0.55f),
				new SKPoint(_width * 0.6f,_height - soilHeight * 0.35f),
				new SKPoint(_width * 0.8f,_height - soilHeight * 0.65f),
				new SKPoint(_width ,_height - soilHeight * 0.25f),
			};

			// close is false, so the curve stays open and the two LineTo calls below can run it
			// down to the bottom-right and bottom-left corners to form the filled shape.
			soilPath.MultiCurveTo(soilPoints,false);
			
            soilPath.LineTo(_width,_height);
            soilPath.LineTo(0, _height);

            myCanvas.DrawPath(soilPath, soilPaint);
        }
        
        /// <summary>
        /// Only configures the Sea, with a fixed SeaView.Splited view; the caller has to draw it.
        /// </summary>
        public Sea CreateSea(SKColor waterColor,float skyLine,float size = 50, float widthMultiplyer = 2.4f)
        {
	        return new Sea(myCanvas, _width, _height)
	        {
		        WaterColor = waterColor,
		        View = SeaView.Splited,
		        SkyLine = skyLine,
		        Size = size,
				WidthMultiplyer = widthMultiplyer
			};
        }
    }
}
