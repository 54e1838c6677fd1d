using System;
using System.Linq;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.UI.Wpf.Components;
using Xunit;

namespace Tests.SampleFrameWorkUIWpf
{
    /// <summary>
    /// The part's logic that runs without WPF types.
    /// </summary>
    public class UIWpfLogicTests
    {
        private class Item
        {
            public int Value { get; set; }
        }

        [Fact]
        public void CollectionReportsEachChangeAndFindsByCondition()
        {
            var collection = new NovaCollection<Item>();
            int changes = 0;
            collection.CollectionChanged += c => changes++;

            collection.Add<Item>(i => i.Value = 5);
            collection.AddRange(new[] { new Item { Value = 7 }, new Item { Value = 9 } });
            Assert.Equal(2, changes);
            Assert.Equal(7, collection[i => i.Value > 5].Value);
            Assert.Null(collection[i => i.Value > 100]);

            Assert.False(collection.Remove(new Item()));
            Assert.Equal(2, changes);
            Assert.True(collection.Remove(collection[0]));

            collection.SetItems(new[] { new Item { Value = 1 } });
            Assert.Equal(4, changes);
            Assert.Equal(new[] { 1 }, collection.Select(i => i.Value).ToArray());
        }

        [Fact]
        public void RepeatFillsTheCollectionWithInitializedItems()
        {
            var collection = new NovaCollection<Item>();

            collection.Repeat(i => i.Value = 3, 2);

            Assert.Equal(new[] { 3, 3 }, collection.Select(i => i.Value).ToArray());
        }

        [Fact]
        public void EventWithArgsReportsWhetherAHandlerStoppedIt()
        {
            var handler = new NovaEAEventHandler<int>();
            Assert.True(handler.Raise(1));

            int seen = 0;
            handler.AddEventHandler(e => { seen = e.Item; e.Handled = e.Item > 2; });
            Assert.True(handler.Raise(2));
            Assert.False(handler.Raise(3));
            Assert.Equal(3, seen);
        }

        [Fact]
        public void CommandWithoutConditionCanExecute()
        {
            var command = new NovaCommand { CommandAction = p => { } };

            Assert.True(command.CanExecute(null));
        }

        [Fact]
        public void VectorAddsAndSubtractsComponentWise()
        {
            var v = new NovaVectorInt2D(1, 2) + new NovaVectorInt2D(3, -5);

            Assert.True(v.Equals(new NovaVectorInt2D(4, -3)));
            Assert.Equal("Vector2D:[-2,7]", (new NovaVectorInt2D(1, 2) - new NovaVectorInt2D(3, -5)).ToString());
        }

        [Fact]
        public void TimeCheckerKeepsSamplesPerTag()
        {
            string tag = "h14-" + Guid.NewGuid();
            // The action ends only once the clock has moved, so its sample is above zero.
            TimeChecker.PrintMethodExecuteTime(() => { DateTime t = DateTime.Now; while (DateTime.Now == t) { } }, tag);
            TimeChecker.PrintMethodExecuteTime(null, tag);

            Assert.True(TimeChecker.CalcMaxTime(tag) > 0);
            Assert.Equal((TimeChecker.CalcMaxTime(tag) + TimeChecker.CalcMinTime(tag)) / 2, TimeChecker.CalcAverageTime(tag), 6);
            Assert.Equal(0, TimeChecker.CalcAverageTime(tag + "-none"));
        }

        [Fact]
        public void TokenNamesAreLookedUpByKey()
        {
            var token = new NovaToken("page1", "zh", "页面");
            token.NameMap.Add("en", "Page");

            Assert.Equal("Page", token["en"]);
            Assert.Null(token["fr"]);
            Assert.True(token.HaveName("zh"));
            Assert.False(token.HaveName(null));
            Assert.True(token.Equals(new NovaToken("page1", "en", "x")));
        }
    }
}
