/// <summary>
/// Ad network queue type.
/// </summary>
public enum AdNetworkQueueType
{
	RoundRobin = 1,
	Priority = 2
}
