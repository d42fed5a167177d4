/*
 * Wraps one applied subassembly of a corridor baseline at a given station so its parameters can be
 * read and changed. The constructor resolves the subassembly entity and the parent corridor
 * through read transactions and keeps them, with the baseline and station, for later calls.
 * SetParameterByName finds a parameter by name in the list built by Parameters and passes it to
 * SetParameter, which writes only when the value really differs. After a change it refreshes the
 * baseline at the stored station and can rebuild the corridor. The setter returns the same
 * instance so calls can be chained.
 */
using System;
using System.Collections.Generic;
using Autodesk.Civil.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DynamoNodes.Resources;
using Autodesk.AutoCAD.DynamoApp.Services;

namespace Autodesk.Civil.DynamoNodes
{
    public class AppliedSubassembly
    {
        /// <summary>
        /// Underlying Civil 3D object; every parameter read and write goes through it.
        /// </summary>
        Autodesk.Civil.DatabaseServices.AppliedSubassembly TheAppliedSubassembly;
        private Autodesk.Civil.DatabaseServices.Subassembly _subassembly;
        private Autodesk.Civil.DatabaseServices.Corridor _corridor;
        private Baseline _baseline;
        /// <summary>
        /// Station at which the baseline is refreshed after a parameter change; it is stored as
        /// given and never checked.
        /// </summary>
        private double _station;

        internal AppliedSubassembly(Autodesk.Civil.DatabaseServices.AppliedSubassembly appliedSubassembly, Baseline baseline, double station)
        {
            TheAppliedSubassembly = appliedSubassembly;
            _baseline = baseline;
            _subassembly = GetSubassemblyEntity();
            _corridor = GetParentCorridor();
            _station = station;
        }

        private Autodesk.Civil.DatabaseServices.Subassembly GetSubassemblyEntity()
        {
            using (DocumentContext ctx = new DocumentContext(_corridor?.Database))
            {
                return (Autodesk.Civil.DatabaseServices.Subassembly)ctx.Transaction.GetObject(TheAppliedSubassembly.SubassemblyId, OpenMode.ForRead);

            }
        }

        private Autodesk.Civil.DatabaseServices.Corridor GetParentCorridor()
        {
            using (DocumentContext ctx = new DocumentContext(_corridor?.Database))
            {
                return (Autodesk.Civil.DatabaseServices.Corridor)ctx.Transaction.GetObject(TheAppliedSubassembly.CorridorId, OpenMode.ForRead);
            }
        }

        /// <summary>
        /// Builds a new list of wrappers on each get, so every read of this property allocates
        /// again.
        /// </summary>
        public IList<SubassemblyParameter> Parameters
        {
            get
            {
                IList<SubassemblyParameter> parameters = new List<SubassemblyParameter>();
                foreach (IAppliedSubassemblyParam parameter in TheAppliedSubassembly.Parameters)
                {
                    parameters.Add(new SubassemblyParameter(parameter));
                }
                return parameters;
            }
        }
        public string Name
        {
            get
            {
                return _subassembly.Name;
            }
        }

        /// <summary>
        /// Only the first parameter whose Name matches exactly, with case counting, is set. An
        /// unknown name, an unchanged value or a null corridor leaves the model untouched, and this
        /// instance is still returned.
        /// </summary>
        public AppliedSubassembly SetParameterByName(string name, object value, bool rebuild = false)
        {
            if (this._corridor != null)
            {
                using (DocumentContext ctx = new DocumentContext(_corridor.Database))
                {
                    // The corridor is held open for write across the parameter change, the station
                    // update and the optional rebuild, then returned to read.
                    _corridor.UpgradeOpen();
                    bool needUpdate = false;
                    foreach (SubassemblyParameter para in this.Parameters)
                    {
                        if (para.Name == name)
                        {
                            needUpdate = SetParameter(para, value);
                            break;
                        }
                    }
                    if (needUpdate)
                    {
                        // Refreshes just the stored station of the baseline; the full corridor
                        // rebuild runs only when rebuild is true.
                        _baseline.UpdateStation(_station);
                        if (rebuild)
                        {
                            _corridor.Rebuild();
                        }
                    }
                    _corridor.DowngradeOpen();
                }
            }
            return this;
        }
        /// <summary>
        ///  Internal method to set parameter by SubassemblyParameter.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="value"></param>
        /// <returns> a bool represent the parameter has been set or not. </returns>
        internal bool SetParameter(SubassemblyParameter parameter, object value)
        {
            // The wrapper's Type picks which typed GetParameter call is used. The lookup uses
            // KeyName, not the display Name that SetParameterByName compared.
            Type type = parameter.Type;
            string name = parameter._parameter.KeyName;
            if (type == typeof(double))
            {
                AppliedSubassemblyParam<double> para = TheAppliedSubassembly.GetParameter<double>(name);
                if (para != null)
                {
                    double dValue = Convert.ToDouble(value);
                    // Differences of 0.0001 or less count as equal. With a current value of 2.5
                    // and an input of 2.50005 the difference is 0.00005, so nothing is written and
                    // false is returned.
                    if (Math.Abs(para.Value-dValue)>0.0001)
                    {
                        para.Value = dValue;
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                return false;
            }
            else if (type == typeof(int))
            {
                AppliedSubassemblyParam<int> para = TheAppliedSubassembly.GetParameter<int>(name);
                if (para != null)
                {
                    // Convert.ToInt32 rounds a double input to the nearest integer, so 3.6 becomes
                    // 4 before the exact comparison.
                    int iValue = Convert.ToInt32(value);
                    if (para.Value != iValue) 
                    {
                        para.Value = iValue;
                        return true;
                    }
                    else
                    {
                        return false;
                    }


                }
                return false;
            }
            else if (type == typeof(bool))
            {
                AppliedSubassemblyParam<bool> para = TheAppliedSubassembly.GetParameter<bool>(name);
                if (para != null)
                {
                    bool bValue = Convert.ToBoolean(value);
                    if (para.Value != bValue)
                    {
                        para.Value = bValue;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            else if (type == typeof(string))
            {
                AppliedSubassemblyParam<string> para = TheAppliedSubassembly.GetParameter<string>(name);
                if (para != null)
                {
                    string sValue = Convert.ToString(value);
                    // String inequality is ordinal and case-sensitive, so "A" replacing "a" counts
                    // as a change and is written.
                    if (para.Value != sValue)
                    {
                        para.Value = sValue;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            else
            {
                // Any parameter type other than double, int, bool or string is rejected, and the
                // type is named in the message.
                throw new ArgumentException(String.Format(Resources.Resources.EXCEPTION_MESSAGE_SA_PARAM_TYPE_MISMATCH,parameter.Type));
            }
        }

        public override string ToString()
        {
            return "AppliedSubassembly(Name = " + this.Name + ")";
        }

    }
}
