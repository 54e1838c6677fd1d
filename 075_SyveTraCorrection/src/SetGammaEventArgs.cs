using Nova.SiteManager;

namespace SyveTra.Correction
{
}
