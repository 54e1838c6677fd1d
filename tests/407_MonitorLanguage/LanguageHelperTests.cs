using System.Collections.Generic;
using Monitor.Language;
using Xunit;

namespace Tests.MonitorLanguage
{
    public class LanguageHelperTests
    {
        // Only the refusal is tested: switching to a known language loads WPF resource
        // dictionaries, which do not run under Mono.
        [Fact]
        public void UnknownLanguageCodeIsRefusedBeforeAnythingIsUnloaded()
        {
            Assert.Throws<KeyNotFoundException>(() => LanguageHelper.SwitchLanguage("xx"));
            // The current language is still the start one, so switching to it again does nothing.
            LanguageHelper.SwitchLanguage("zh-CN");
        }
    }
}
