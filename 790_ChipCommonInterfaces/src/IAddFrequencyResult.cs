using System;
using ChipCommon.Model;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// The view model of an add-frequency dialog: it reports whether the user confirmed and the
    /// rate entered.
    /// </summary>
    public interface IAddFrequencyResult
    {
        Action<bool, AddFrequencyModel> ReturnResult { get; set; }
    }
}
