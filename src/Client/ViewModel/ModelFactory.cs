/*
 * Turns a ComputerInfo received from the service into a ComputerModel, with one ComponentModel per
 * component and one CollectorModel per collector.
 */
using System.Linq;
using Brarovo.Framework.Common;
using Brarovo.Troubleshooter.Core.Contracts;

namespace Brarovo.Troubleshooter.Client.ViewModel {
	public static class ModelFactory {
		/// <summary>
		/// The computer's name comes from the pair's Second value.
		/// </summary>
		public static ComputerModel GetComputerModel(ComputerInfo computerInfo, Pair<string, string> computer) {
			return new ComputerModel(computer.Second, computerInfo.Components.Select(GetComponentModel));
		}

		private static ComponentModel GetComponentModel(ComponentInfo componentInfo) {
			var componentModel = new ComponentModel(componentInfo.Name, componentInfo.IsInstalled);
			foreach (var collectorInfo in componentInfo.Collectors) {
				componentModel.AddCollector(new CollectorModel(collectorInfo.Id, collectorInfo.Name, collectorInfo.IsInstalled));
			}
			return componentModel;
		}
	}
}
