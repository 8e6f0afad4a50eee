using System;
using System.Data;

using CCCommonInterfaces;

namespace Alvovio.VCSControl
{
    /// <summary>
    /// Step holding the vCenter configuration. Its repository is shared by every instance, so
    /// the pages that create their own VCenterConfig write into the one the solution reads.
    /// </summary>
    public class VCenterConfig : CStep
    {
        static VCenterConfigRepository configRepository = null;

        public VCenterConfig()
        {
            if (configRepository == null)
            {
                configRepository = new VCenterConfigRepository();
                configRepository.InitializeRepository();
            }
            m_dsStepRep = configRepository;
        }
    }
}
