/*
 * Checks that every ArchiveData handler added through clsPollingModule runs once per
 * ShowPollingForm call, and that removing one handler stops only that one.
 */
namespace AxTVPoll.Tests
{
    using AxTVPoll.Stubs;
    using Xunit;

    public class ArchiveDataTests
    {
        [Fact]
        public void ProviderRaisesEachSubscribedHandlerUntilItIsRemoved()
        {
            clsPollingModule module = new PollingModuleServer(1);
            int first = 0, second = 0;
            __clsPollingModule_ArchiveDataEventHandler firstHandler = () => first++;
            module.ArchiveData += firstHandler;
            module.ArchiveData += () => second++;

            Assert.True(module.ShowPollingForm(""));
            Assert.Equal((1, 1), (first, second));

            module.ArchiveData -= firstHandler;
            module.ShowPollingForm("");
            // (1, 2): the removed handler's counter stays at 1 while the other one moves on.
            Assert.Equal((1, 2), (first, second));
        }
    }
}
