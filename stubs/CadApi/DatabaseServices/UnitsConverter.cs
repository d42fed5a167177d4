// Stand-in for the host CAD program's API: conversion factors between drawing units.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class UnitsConverter
    {
        /// <summary>The factor a value in <paramref name="from"/> is multiplied by to give it in <paramref name="to"/>.</summary>
        public static double GetConversionFactor(UnitsValue from, UnitsValue to)
        {
            return MetersPer(from) / MetersPer(to);
        }

        private static double MetersPer(UnitsValue unit)
        {
            switch (unit)
            {
                case UnitsValue.Undefined: return 1.0;
                case UnitsValue.Inches: return 0.0254;
                case UnitsValue.Feet: return 0.3048;
                case UnitsValue.Miles: return 1609.344;
                case UnitsValue.Millimeters: return 0.001;
                case UnitsValue.Centimeters: return 0.01;
                case UnitsValue.Meters: return 1.0;
                case UnitsValue.Kilometers: return 1000.0;
                case UnitsValue.MicroInches: return 0.0254e-6;
                case UnitsValue.Mils: return 0.0254e-3;
                case UnitsValue.Yards: return 0.9144;
                case UnitsValue.Angstroms: return 1e-10;
                case UnitsValue.Nanometers: return 1e-9;
                case UnitsValue.Microns: return 1e-6;
                case UnitsValue.Decimeters: return 0.1;
                case UnitsValue.Dekameters: return 10.0;
                case UnitsValue.Hectometers: return 100.0;
                case UnitsValue.Gigameters: return 1e9;
                case UnitsValue.Astronomical: return 149597870700.0;
                case UnitsValue.LightYears: return 9460730472580800.0;
                case UnitsValue.Parsecs: return 30856775814913673.0;
                case UnitsValue.USSurveyFeet: return 1200.0 / 3937.0;
                case UnitsValue.USSurveyInch: return 100.0 / 3937.0;
                case UnitsValue.USSurveyYard: return 3600.0 / 3937.0;
                case UnitsValue.USSurveyMile: return 6336000.0 / 3937.0;
            }
            throw new ArgumentOutOfRangeException(nameof(unit));
        }
    }
}
