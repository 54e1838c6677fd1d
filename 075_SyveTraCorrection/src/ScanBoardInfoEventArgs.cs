using Nova.Monitoring;
using Nova.SiteManager;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
}
