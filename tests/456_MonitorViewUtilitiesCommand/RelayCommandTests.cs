using Monitor.View.Utilities.Command;
using Xunit;

namespace Tests.MonitorViewUtilities
{
    public class RelayCommandTests
    {
        [Fact]
        public void ExecuteAndCanExecutePassTheParameterOn()
        {
            object received = null;
            var command = new RelayCommand<object>(o => received = o, o => o != null);

            command.Execute("row");

            Assert.Equal("row", received);
            Assert.True(command.CanExecute("row"));
            Assert.False(command.CanExecute(null));
            Assert.True(new RelayCommand<object>(o => { }).CanExecute(null));
        }
    }
}
