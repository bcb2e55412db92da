/*
 * Defines the contract for controls filled from a DataTable and a parameter string.
 */
using System;
using System.Data;

namespace UserControls
{
    public interface IMyControl
    {
        string InitCtrl(DataTable DataTable, String ParamStr);
    }
}
