/*
 * Wizard contract: takes string arguments and is shown a MagDataSet, returning one.
 */
using System;

namespace Syvetix
{
    public interface IIntegrationWizard
    {
        void Init(String[] args);
        MagDataSet ShowWizard(MagDataSet mds);
    }
}
