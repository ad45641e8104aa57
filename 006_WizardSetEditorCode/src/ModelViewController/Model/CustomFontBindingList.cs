using System;
using System.ComponentModel;

namespace WizardSetEditor.Code.ModelViewController.Model
{
    public class CustomFontBindingList : BindingList<CustomFont>
    {
        /// <summary>
        /// Constructs the list with the different fonts.
        /// </summary>
        public CustomFontBindingList()
        {
            // Numbers 0, 1 and 2 are assigned in CustomFont; adding them in this order keeps list
            // position equal to Number.
            Add(CustomFont.SANSSERIF_FONT);
            Add(CustomFont.SIMSUN_FONT);
            Add(CustomFont.GULIM_FONT);
        }

        protected override bool SupportsSearchingCore
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Backs BindingList.Find; the key is cast to string, so a non-string key throws
        /// InvalidCastException.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                 
                // Both names are lowercased, so the match ignores case; returns -1 when nothing
                // matches.
                if (Items[i].Name.ToLower() == ((string) key).ToLower()) 
                {
                    return i; 
                }
            }
            return -1;
        }

        /// <summary>
        /// this defines the acceptable values and their order
        /// </summary>
        /// <param name="index">font index</param>
        /// <returns>0=SANSSERIF_FONT 1=SIMSUN_FONT 2=GULIM_FONT</returns>
        public CustomFont getCustomFontByIndex(int index)
        {
            // use index to find the value from the list and fallback value is null
            for (int i = 0; i < Count; i++)
            {
                // Matches on the font's Number, not its position in the list, so lookup still
                // works if the order changes.
                if (Items[i].Number == index)
                {
                    return Items[i];
                }
            }
            return null;
        }

        /// <summary>
        /// this defines the acceptable values and THEIR ORDER: CustomFont.SANSSERIF_FONT, CustomFont.SIMSUN_FONT, CustomFont.GULIM_FONT
        /// </summary>
        /// <param name="name">font name</param>
        /// <returns>CustomFont.SANSSERIF_FONT or CustomFont.SIMSUN_FONT or CustomFont.GULIM_FONT</returns>
        public CustomFont getCustomFontByName(string name)
        {
            // calculate the index based on the given name, fallback is null
            for (int i = 0; i < Count; i++)
            {
                // Exact, case-sensitive comparison against Name; a null or unknown name returns
                // null.
                if (Items[i].Name == name)
                {
                    return Items[i];
                }
            }
            return null;
        }
    }
}
