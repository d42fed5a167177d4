/*
 * Wraps cant preview data for display. CantViewModel builds one CantParamViewModel for each entry
 * of CantParams, in the same order, and exposes the collection; Initialize does nothing. Each
 * CantParamViewModel passes Name reads, and Value reads and writes, to the PreviewCantParam held
 * in _param.
 */
using System.Collections.ObjectModel;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    /// <summary>
    /// Contains information for the Cant visualization.
    /// </summary>
    internal class CantViewModel : ViewModelBase
    {
        private Collection<CantParamViewModel> _cantParams;

        /// <summary>
        /// Every cant parameter is wrapped, with no filtering, once at construction; later changes
        /// to the CantParams list are not picked up.
        /// </summary>
        public CantViewModel(PreviewCantData cantPreviewData)
        {
            _cantParams = new Collection<CantParamViewModel>();
            foreach (var param in cantPreviewData.CantParams)
            {
                _cantParams.Add(new CantParamViewModel(param));
            }
        }


        public override void Initialize()
        {
        }


        /// <summary>
        /// Collection of cant params to report.
        /// </summary>
        public Collection<CantParamViewModel> CantParams
        {
            get
            {
                return _cantParams;
            }
        }
    }

    /// <summary>
    /// Contains information for each Cant parameter.
    /// </summary>
    internal class CantParamViewModel
    {
        private PreviewCantParam _param;

        public CantParamViewModel(PreviewCantParam param)
        {
            _param = param;
        }


        public string Name
        {
            get
            {
                return _param.Name;
            }
        }


        public string Value
        {
            get
            {
                return _param.Value;
            }
            set
            {
                _param.Value = value;
            }
        }
    }
}
