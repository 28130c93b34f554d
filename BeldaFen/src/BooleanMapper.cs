/*
 * Turns a two-state value into localized display text. A BooleanFormat selects a pair of resource
 * keys, the StringFactory given to the constructor resolves both keys to strings, and the input
 * value picks one of the two. The bool and sbyte overloads share the same format-to-key table.
 */
using System;
using System.Text;
using Com.HP.App.HPToolkit;

namespace BeldaFen
{
    public class BooleanMapper
    {
        /// <summary>
        /// String source for every lookup; both overloads call GetString on it, once for each key
        /// of the selected pair.
        /// </summary>
        private StringFactory _sf;
        public BooleanMapper(StringFactory sf)
        {
            _sf = sf;
        }

        public string MapBooleanValue(bool selectedItem, BooleanFormat listFormat)
        {
            // Both texts start empty, so a BooleanFormat value that no case matches returns
            // String.Empty for either input.
            String itemToMapZero = String.Empty;
            String itemToMapOne = String.Empty;
                    switch (listFormat)
                    {
                        case BooleanFormat.OffOn:
                            itemToMapZero = _sf.GetString("res_Off");
                            itemToMapOne = _sf.GetString("res_On");
                            break;
                        case BooleanFormat.NoYes:
                            itemToMapZero = _sf.GetString("res_508_No");
                            itemToMapOne = _sf.GetString("res_508_Yes");
                            break;
                        case BooleanFormat.DisabledEnabled:
                            itemToMapZero = _sf.GetString("res_bool_Disabled");
                            itemToMapOne = _sf.GetString("res_bool_Enabled");
                            break;
                        case BooleanFormat.NotspecSet:
                            itemToMapZero = _sf.GetString("res_net_not_spec");
                            itemToMapOne = _sf.GetString("res_net_set");
                            break;
                    }

            // False picks the first text of the pair and true the second, e.g. true with OffOn
            // gives the text of "res_On".
            return selectedItem == false ? itemToMapZero : itemToMapOne;
        }

        /// <summary>
        /// Same mapping for a numeric flag: only 0 counts as the false state.
        /// </summary>
        public string MapBooleanValue(sbyte selectedItem, BooleanFormat listFormat)
        {
            String itemToMapZero = String.Empty;
            String itemToMapOne = String.Empty;
            switch (listFormat)
            {
                case BooleanFormat.OffOn:
                    itemToMapZero = _sf.GetString("res_Off");
                    itemToMapOne = _sf.GetString("res_On");
                    break;
                case BooleanFormat.NoYes:
                    itemToMapZero = _sf.GetString("res_508_No");
                    itemToMapOne = _sf.GetString("res_508_Yes");
                    break;
                case BooleanFormat.DisabledEnabled:
                    itemToMapZero = _sf.GetString("res_bool_Disabled");
                    itemToMapOne = _sf.GetString("res_bool_Enabled");
                    break;
                case BooleanFormat.NotspecSet:
                    itemToMapZero = _sf.GetString("res_net_not_spec");
                    itemToMapOne = _sf.GetString("res_net_set");
                    break;
            }

            // Any nonzero value, negative ones included, picks the second text; e.g. (sbyte)-1
            // with NoYes returns the text of "res_508_Yes".
            return selectedItem == 0 ? itemToMapZero : itemToMapOne;
        }

    }
}
