/*
 * Tracks which computer names are being called and which have already answered, so each name gets
 * at most one call at a time and none after success until cleared. A name enters the pooling set
 * in TryStartPooling and leaves it on either outcome. It joins the pooled set only on success, and
 * both sets share one lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Brarovo.Troubleshooter.Client {
	[SuppressMessage("ReSharper", "InconsistentlySynchronizedField")]
	internal sealed class ServicesPoolInfo {
		private readonly object gate = new object();
		private readonly HashSet<string> poolingComputerNames = new HashSet<string>();
		private readonly HashSet<string> pooledComputerNames = new HashSet<string>();

		internal bool TryStartPooling(string computerName) {
			if (computerName == null) {
				throw new ArgumentNullException(nameof(computerName));
			}
			lock (gate) {
				if (pooledComputerNames.Contains(computerName)) {
					return false;
				}
				return poolingComputerNames.Add(computerName);
			}
		}

		internal void PoolingSucceeded(string computerName) {
			if (computerName == null) {
				throw new ArgumentNullException(nameof(computerName));
			}

			lock (gate) {
				poolingComputerNames.Remove(computerName);
				pooledComputerNames.Add(computerName);
			}
		}

		internal void PoolingFailed(string computerName) {
			if (computerName == null) {
				throw new ArgumentNullException(nameof(computerName));
			}

			lock (gate) {
				poolingComputerNames.Remove(computerName);
			}
		}

		internal void ClearPooledComputers() {
			lock (gate) {
				pooledComputerNames.Clear();
			}
		}
	}
}
