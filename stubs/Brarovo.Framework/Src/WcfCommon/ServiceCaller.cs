// Stand-in for Brarovo.Framework, which can't be had.
using System;
using System.ServiceModel;

namespace Brarovo.Framework.Src.WcfCommon {
	public static class ServiceCaller {
		// Calls TService through the client endpoint that the program's configuration declares for it, with its host replaced by address.
		public static TResult Call<TService, TResult>(Func<TService, TResult> call, string address) {
			var factory = new ChannelFactory<TService>("*");
			factory.Endpoint.Address = new EndpointAddress(new UriBuilder(factory.Endpoint.Address.Uri) { Host = address }.Uri);
			try {
				var result = call(factory.CreateChannel());
				factory.Close();
				return result;
			} catch {
				factory.Abort();
				throw;
			}
		}
	}
}
