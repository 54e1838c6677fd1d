using System.Collections.Generic;
using Monitor.View.Utilities.ViewMode;
using Xunit;

namespace Tests.MonitorViewUtilities
{
    public class ViewModelBaseTests
    {
        private class Sample : ViewModelBase
        {
            private int _count;
            private string _title;

            public int Count
            {
                get { return _count; }
                set { SetProperty(ref _count, value); }
            }

            public string Title
            {
                get { return _title; }
                set { SetProperty(ref _title, value, () => Title); }
            }
        }

        [Fact]
        public void ChangingAPropertyNotifiesItsNameOnce()
        {
            var vm = new Sample();
            var names = new List<string>();
            vm.PropertyChanged += (s, e) => names.Add(e.PropertyName);

            vm.Count = 3;
            vm.Count = 3;
            vm.Title = "Home";

            Assert.Equal(new[] { "Count", "Title" }, names);
            Assert.Equal(3, vm.Count);
            Assert.Equal("Home", vm.Title);
        }
    }
}
