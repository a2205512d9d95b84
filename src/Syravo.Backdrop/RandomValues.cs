/*
 * Shared random source for the project. One Random instance, created in the static constructor,
 * serves integers, floats, bytes and random points or positions inside bounds. Every integer range
 * goes through Random.Next, so upper bounds are exclusive.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop
{
    public static class RandomValues
    {
        private static readonly Random _random;

        static RandomValues()
        {
	        _random = new Random();
        }
        

        public static int RandInt(int min, int max)
        {
            // Random.Next throws ArgumentOutOfRangeException when min is greater than max.
            return _random.Next(min, max);
        }

        public static int RandInt()
        {
            return _random.Next();
        }

        public static float RandFloat()
        {
	        return (float) _random.NextDouble();
		}

        public static float RandFloat(float minValue, float maxValue)
        {
	        // Maps [0,1) linearly onto [min, max): for 0.1 to 0.3 the result is 0.1 + r × 0.2.
	        return (float) (_random.NextDouble() * (maxValue - minValue) + minValue);
        }

		public static byte RndByte()
		{
			// Gives 0 to 254; 255 is never returned.
			return (byte) _random.Next(0, 255);
		}

        public static byte RndByte(byte min, byte max)
        {
            return (byte)_random.Next(min, max);
        }
        /// <summary>
        /// Takes int bounds; the result is cast to byte after Random.Next returns.
        /// </summary>
        public static byte RndByte(int min, int max)
        {
	        return (byte) _random.Next(min, max);
        }

        public static Position RanPosition(int width, int height)
        {
            return new Position(_random.Next(0, width), _random.Next(0, height));
        }
        public static SKPoint RanPosition(float width, float height)
        {
            // The float bounds are truncated to int, so a width of 100.9 gives x values from 0 to
            // 99.
            return new SKPoint(_random.Next(0, (int)width), _random.Next(0, (int)height));
        }
        public static SKPoint RanPoint(int width, int height)
        {
            return new SKPoint(_random.Next( 0,width ), _random.Next( 0 , height));
        }

        public static Position RanPosition(int minWidth, int maxWidth, int minHeight, int maxHeight)
        {
            return new Position(_random.Next(minWidth, maxWidth), _random.Next(minHeight, maxHeight));
        }
        public static SKPoint RanPoint(float minWidth, float maxWidth, float minHeight, float maxHeight)
        {
            // Bounds are truncated before sampling, so every returned point has whole-number
            // coordinates.
            return new SKPoint(_random.Next((int)minWidth, (int)maxWidth), _random.Next((int)minHeight, (int)maxHeight));
        }

    }
}
