using System;
using System.Collections.Generic;
using System.Text;

using static Units.UnitCatalog;

namespace Units
{
    using static Units.UnitConversions;
    using static System.Math;

    public class UnitCatalog
    {
        internal static readonly string FirstLabelKey;
        internal static readonly string SecondLabelKey;

        static UnitCatalog()
        {
            // Both keys are built once in the static constructor before any catalog exists.
            FirstLabelKey=Encoding.ASCII.GetString(new byte[]{0x5c});
            SecondLabelKey=Encoding.ASCII.GetString(new byte[]{0x30});
        }
#pragma warning disable IDE1006 // Naming Styles
        readonly MeasurementUnit measurementUnit;
        readonly Dictionary<string,Unit> units=new Dictionary<string,Unit>();
        readonly Unit primaryUnit;
        readonly Unit secondaryUnit;

        internal UnitCatalog(MeasurementUnit measurementUnit,Unit primary,Unit secondary,params Unit[] others)
        {
            this.measurementUnit=measurementUnit;
            primaryUnit=primary;
            secondaryUnit=secondary;
            // Dictionary.Add throws on a duplicate key, so primary, secondary and every other unit
            // need distinct keys.
            units.Add(primary.Name,primary);
            units.Add(secondary.Name,secondary);

            // A null or empty others array adds nothing beyond the two main units.
            if(others!=null && others.Length!=0)
            {
                foreach(var unit in others)
                {
                    units.Add(unit.Name,unit);
                }
            }
        }

        internal UnitCatalog(MeasurementUnit measurementUnit,Unit primary)
        {
            this.measurementUnit=measurementUnit;
            primaryUnit=primary;
            // With one unit the secondary is the primary itself, so both lookups give the same
            // object.
            secondaryUnit=primary;
            units.Add(primary.Name,primary);
        }

        /// <summary>A catalog of one unit of no known measurement, with the given converter and labels.</summary>
        internal static UnitCatalog Create(UnitConverter converter,string shortLabel,string longLabel)
        {
            // Without a converter the value stays as it is, like every base unit's.
            Unit unit=new Unit(){Converter=converter??Unchanged,Name=shortLabel??string.Empty,ShortLabel=()=>shortLabel,LongLabel=()=>longLabel};
            return new UnitCatalog(MeasurementUnit.Other,unit);
        }

        /// <summary>The measurement this catalog's units belong to.</summary>
        internal MeasurementUnit Measurement => measurementUnit;

        /// <summary>The base unit, the one the metric set uses.</summary>
        internal Unit PrimaryUnit => primaryUnit;

        /// <summary>The first alternative, the one the imperial set uses; the base unit itself when there is none.</summary>
        internal Unit SecondaryUnit => secondaryUnit;
#pragma warning restore IDE1006 // Naming Styles
    }
}
