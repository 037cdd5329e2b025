using UnityEngine;

public enum RaceStatus
{
	Ready,
	Racing
}

public class Racer
{
	/// <summary>How far the racer has driven in this race.</summary>
	public float PassDistance;
}

/// <summary>
/// Runs the race: once it starts, the racer drives on while time runs.
/// </summary>
public class RaceManager : MonoBehaviour
{
	public static RaceManager instance;
	public RaceStatus Status = RaceStatus.Ready;
	public Racer racer = new Racer();
	public float speed = 100f;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		Status = RaceStatus.Racing;
	}

	private void Update()
	{
		if (Status == RaceStatus.Racing)
		{
			racer.PassDistance += speed * Time.deltaTime;
		}
	}
}
