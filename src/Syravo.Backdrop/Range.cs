/*
 * Integer pair with index access, where 0 is Lower and 1 is Upper; ToRange builds one from an int
 * array. Neither the constructors nor the setters check that Lower is at most Upper.
 */
using System;

namespace Syravo.Backdrop
{
    public class Range
    {
        public int Lower { get; set; }

        public int Upper { get; set; }

        public Range()
        {
        }

        public Range(int lower, int upper)
        {
            Lower = lower;
            Upper = upper;
        }

        public int this[int index]
        {
            get
            {
                // Only 0 and 1 are valid; any other index throws ArgumentOutOfRangeException for
                // both get and set.
                return index switch
                {
                    0 => Lower,
                    1 => Upper,
                    _ => throw new ArgumentOutOfRangeException(),
                };
            }

            set
            {
                switch (index)
                {
                    case 0:
                        Lower = value;
                        break;
                    case 1:
                        Upper = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }


        /// <summary>
        /// A null array gives null, an array shorter than two elements throws, and elements after
        /// the second are ignored.
        /// </summary>
        public static Range ToRange(int[] range)
        {
            if(range is null)
            {
                return null;
            }
            else
            {
                return new Range(range[0], range[1]);
            }

        }
    }
}
