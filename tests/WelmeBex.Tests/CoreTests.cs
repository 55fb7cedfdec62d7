using System;
using System.Threading;
using System.Threading.Tasks;
using WelmeBex.Core;
using Xunit;
using CoreColor = WelmeBex.Core.Graphics.Color;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The small core library: colours from hex text and waiting on tasks with a timeout.
    /// </summary>
    public class CoreTests
    {
        [Fact]
        public void HexTextGivesTheColourItNames()
        {
            Assert.True(CoreColor.FromRgbString(" #FF8800 ").Equals(CoreColor.Orange));
            Assert.True(CoreColor.FromArgbString("#80FF0000").Equals(new CoreColor(128, 255, 0, 0)));
            Assert.False(CoreColor.FromRgbString("#FF8801").Equals(CoreColor.Orange));
        }

        [Fact]
        public void MalformedHexTextIsRefused()
        {
            Assert.Throws<ArgumentException>(() => CoreColor.FromRgbString("FF8800"));
            Assert.Throws<ArgumentException>(() => CoreColor.FromArgbString("#FF8800"));
            Assert.Throws<FormatException>(() => CoreColor.FromRgbString("#GG8800"));
            Assert.Throws<ArgumentException>(() => new CoreColor(256, 0, 0));
        }

        [Fact]
        public async Task WaitingOnATaskEndsWithItsResultOrAfterTheTimeout()
        {
            Assert.True(await Task.Delay(10).TimeoutAfter(TimeSpan.FromSeconds(5)));
            TaskCompletionSource<bool> never = new TaskCompletionSource<bool>();
            Assert.False(await never.Task.TimeoutAfter(TimeSpan.FromMilliseconds(50)));
            await Assert.ThrowsAsync<TimeoutException>(() => never.Task.TimeoutAfter(TimeSpan.FromMilliseconds(50), true));
            // A failed task's exception reaches the waiter.
            await Assert.ThrowsAsync<InvalidOperationException>(() => Task.FromException(new InvalidOperationException()).TimeoutAfter(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public async Task CancellingTheWaitEndsItQuietlyUnlessAskedToThrow()
        {
            TaskCompletionSource<bool> never = new TaskCompletionSource<bool>();
            CancellationTokenSource cancel = new CancellationTokenSource(50);
            await never.Task.TimeoutAfter(TimeSpan.FromSeconds(30), cancel.Token);
            Assert.True(cancel.IsCancellationRequested);

            await Assert.ThrowsAnyAsync<OperationCanceledException>(
                () => never.Task.TimeoutAfter(TimeSpan.FromSeconds(30), new CancellationTokenSource(50).Token, false, true));
            await Assert.ThrowsAsync<TimeoutException>(
                () => never.Task.TimeoutAfter(TimeSpan.FromMilliseconds(50), CancellationToken.None, true, false));
        }
    }
}
