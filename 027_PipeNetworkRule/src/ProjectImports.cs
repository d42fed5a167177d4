// The project-wide imports of the rule library (the VB project's imports list).
global using Microsoft.VisualBasic.CompilerServices;
global using Surface = Autodesk.Civil.DatabaseServices.Surface;
