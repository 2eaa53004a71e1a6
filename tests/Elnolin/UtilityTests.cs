using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Elnolin;
using Elnolin.Audit;
using Elnolin.Data;
using Elnolin.Validation;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class UtilityTests
    {
        [Fact]
        public void TimerFiresPeriodicallyUntilStopped()
        {
            var ticks = 0;
            var timer = new global::Elnolin.Timer(() => { if (Interlocked.Increment(ref ticks) == 1) throw new InvalidOperationException(); }, TimeSpan.FromMilliseconds(20), TimeSpan.Zero);
            timer.Start();
            Assert.Throws<InvalidOperationException>(() => timer.Start());
            SpinWait.SpinUntil(() => ticks >= 3, TimeSpan.FromSeconds(5));
            timer.Stop();
            Thread.Sleep(60);
            var stopped = ticks;
            Thread.Sleep(100);

            Assert.True(stopped >= 3);
            Assert.Equal(stopped, ticks);
            Assert.Throws<InvalidOperationException>(() => timer.Stop());
            new global::Elnolin.Timer().Dispose();
            Assert.Throws<ArgumentOutOfRangeException>(() => new global::Elnolin.Timer { Period = TimeSpan.Zero });
        }

        [Fact]
        public void RandomStaysInRangeAndUpperCaseStringComparesWithoutCase()
        {
            var random = ElnolinContainer.Create().Get<IRandom>();
            Assert.All(Enumerable.Range(0, 100).Select(_ => random.Next(3, 6)), x => Assert.InRange(x, 3, 5));
            Assert.InRange(random.NextDouble(), 0, 1);

            UpperCaseString id = "Validators/Name";
            Assert.Equal("VALIDATORS/NAME", (string)id);
            Assert.True(id == new UpperCaseString("validators/name"));
            Assert.True(id.CompareTo(null) > 0);
            Assert.Null((string)(UpperCaseString)null);
        }

        [Fact]
        public void DataMemberContractsAreReadPerType()
        {
            var contracts = new DataMemberContractItemLoader().LoadItems(new List<Type> { typeof(Contract), typeof(List<int>) });

            var contract = Assert.Single(contracts[typeof(Contract)]);
            Assert.Equal("id", contract.DataMemberName);
            Assert.True(contract.IsRequired);
            Assert.Equal(nameof(Contract.Id), contract.PropertyInfo.Name);
            Assert.Empty(contracts[typeof(List<int>)]);
            Assert.Throws<InvalidOperationException>(() => new DataMemberContractItemLoader().LoadItems(new List<Type> { typeof(Unnamed) }));
        }

        [Fact]
        public void TasksRunToTheirResultSynchronously()
        {
            Assert.Equal(3, Task.Run(async () => { await Task.Delay(20); return 3; }).WrapTaskToSynchronous());
            Assert.Equal(4, Task.Run(async () => { await Task.Delay(20); return 4; }).GetSynchronousResult());
            Assert.Throws<InvalidOperationException>(() => Task.Run(() => throw new ArgumentException()).WrapTaskToSynchronous());
            Assert.Throws<InvalidOperationException>(() => Task.FromCanceled(new CancellationToken(true)).WrapTaskToSynchronous());
            Assert.Throws<ArgumentException>(() => Task.Run(() => throw new ArgumentException()).GetSynchronousResult());
            Assert.Throws<ArgumentException>(() => Task.Run(new Func<int>(() => throw new ArgumentException())).GetSynchronousResult());
        }

        [DataContract]
        private class Contract
        {
            [DataMember(Name = "id", IsRequired = true)]
            public int Id { get; set; }
        }

        private class Unnamed
        {
            public int Id { get; set; }
        }
    }
}
