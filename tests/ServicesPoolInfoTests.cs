/*
 * Checks the rules ServicesPoolInfo keeps per computer name: a poll can't start again while one
 * runs, can after it fails, and can't after it succeeds until the polled computers are cleared.
 */
using Brarovo.Troubleshooter.Client;
using Xunit;

namespace Brarovo.Troubleshooter.Tests {
	public class ServicesPoolInfoTests {
		private readonly ServicesPoolInfo servicesPoolInfo = new ServicesPoolInfo();

		[Fact]
		public void NoSecondPollWhilePollingAndAnotherTryAfterFailure() {
			Assert.True(servicesPoolInfo.TryStartPooling("PC1"));
			Assert.False(servicesPoolInfo.TryStartPooling("PC1"));
			// Names are tracked apart, so PC2 can start while PC1 is polling.
			Assert.True(servicesPoolInfo.TryStartPooling("PC2"));

			servicesPoolInfo.PoolingFailed("PC1");

			Assert.True(servicesPoolInfo.TryStartPooling("PC1"));
		}

		[Fact]
		public void NoPollAfterSuccessUntilCleared() {
			servicesPoolInfo.TryStartPooling("PC1");
			servicesPoolInfo.PoolingSucceeded("PC1");

			Assert.False(servicesPoolInfo.TryStartPooling("PC1"));

			servicesPoolInfo.ClearPooledComputers();

			Assert.True(servicesPoolInfo.TryStartPooling("PC1"));
		}
	}
}
