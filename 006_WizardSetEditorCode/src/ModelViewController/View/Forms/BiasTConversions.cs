/*
 * Translates bias-tee settings to and from integer list indices, and back again. BNC1 mode and
 * bias-tee mode use the enum's own numeric value as the index, so the index order follows the
 * enum's values. BNC2 mode uses an explicit switch in both directions, so its index order does not
 * depend on the enum's values. The bias level is stored as an offset from
 * BiasTInterfaces.minBiasTLevel. Each pair of methods is meant to round-trip, apart from the
 * fallback and truncation cases noted on each.
 */
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.View.Forms
{
    class BiasTConversions
    {
        /// <summary>
        /// The index is the enum's underlying integer, with no range check.
        /// </summary>
        public static int ConvertBNC1ModeToIndex(BiasTInterfaces.Bnc1Mode bnc1Mode)
        {
            return (int)bnc1Mode;
        }

        /// <summary>
        /// No range check is made, so an index outside the defined values produces an undefined
        /// Bnc1Mode value.
        /// </summary>
        public static BiasTInterfaces.Bnc1Mode ConvertIndexToBNC1Mode(int index)
        {
            return (BiasTInterfaces.Bnc1Mode)index;
        }


        /// <summary>
        /// The mapping is fixed here, IF3 to 0, BIAS_RF to 1 and INTERNAL_BIAS to 2. Any other
        /// value falls back to 0, the same index as IF3.
        /// </summary>
        public static int ConvertBNC2ModeToIndex(BiasTInterfaces.Bnc2Mode bnc2Mode)
        {
            switch (bnc2Mode)
            {
                case BiasTInterfaces.Bnc2Mode.BNC2MODE_IF3:
                    {
                        return 0;
                    }
                case BiasTInterfaces.Bnc2Mode.BNC2MODE_BIAS_RF:
                    {
                        return 1;
                    }
                case BiasTInterfaces.Bnc2Mode.BNC2MODE_INTERNAL_BIAS:
                    {
                        return 2;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// This is the inverse of ConvertBNC2ModeToIndex. Any index outside 0 to 2, such as -1 for
        /// no selection, yields IF3.
        /// </summary>
        public static BiasTInterfaces.Bnc2Mode ConvertIndexToBNC2Mode(int index)
        {
            switch (index)
            {
                case 0:
                    {
                        return BiasTInterfaces.Bnc2Mode.BNC2MODE_IF3;
                    }
                case 1:
                    {
                        return BiasTInterfaces.Bnc2Mode.BNC2MODE_BIAS_RF;
                    }
                case 2:
                    {
                        return BiasTInterfaces.Bnc2Mode.BNC2MODE_INTERNAL_BIAS;
                    }
                default:
                    {
                        return BiasTInterfaces.Bnc2Mode.BNC2MODE_IF3;
                    }
            }
        }






        public static int ConvertBiasTModeToIndex(BiasTInterfaces.BiasTMode biasTMode)
        {
            return (int)biasTMode;
        }

        public static BiasTInterfaces.BiasTMode ConvertIndexToBiasTMode(int index)
        {
            return (BiasTInterfaces.BiasTMode)index;
        }

        /// <summary>
        /// The level becomes an offset from the minimum and is truncated toward zero. For example,
        /// with a minimum of 0, a level of 3.7 gives index 3.
        /// </summary>
        public static int ConvertBiasTLevelToIndex(double level)
        {
            return (int)(level - BiasTInterfaces.minBiasTLevel);
        }

        /// <summary>
        /// Levels step by 1 per index, so the round trip is exact only for levels a whole number
        /// above the minimum.
        /// </summary>
        public static double ConvertIndexToBiasTLevel(int index)
        {
            return (BiasTInterfaces.minBiasTLevel + index);



        }
    }
}
