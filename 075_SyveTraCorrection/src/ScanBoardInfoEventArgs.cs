using Nova.SiteManager;
using SyveTra.CorrectionProtocol;

namespace SyveTra.Correction
{
}
