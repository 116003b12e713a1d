/*
 * Base class for a company's industries: it holds the saved IndustryData record, the owning
 * company and the player. Subclasses fill in output rate (SetStaffsWorkNum), per-tick work
 * (OnFarem) and setup (InitSelf); this class moves staff between the industry and the company pool
 * and carries production progress over at settlement.
 */
using MellaZo;

public abstract class Industry
{
	public Company com;

	protected SaveDataPacket.IndustryData data;

	public PlayerInfo player;

	public string productId
	{
		get
		{
			return data.Proudctid;
		}
		protected set
		{
			data.Proudctid = value;
		}
	}

	public Industry(SaveDataPacket.IndustryData data, PlayerInfo player = null)
	{
		if (player == null)
		{
			player = ObjectManage.GM.GetObject<PlayerInfo>();
		}
		this.player = player;
		this.data = data;
	}

	/// <summary>
	/// Creates a fresh record stamped with the current game time and zero progress.
	/// </summary>
	public Industry(PlayerInfo player = null)
	{
		if (player == null)
		{
			player = ObjectManage.GM.GetObject<PlayerInfo>();
		}
		this.player = player;
		data = new SaveDataPacket.IndustryData();
		data.Staffs = new SaveDataPacket.StaffInfo();
		data.StartTime = player.GameTime().toSaveTime();
		data.Lastplan = 0f;
	}

	/// <summary>
	/// Moves the difference into the company pool, e.g. going from 3 to 5 staff takes 2 from
	/// com.staffs.Num.
	/// </summary>
	public virtual void SetStaffs(int num)
	{
		com.staffs.Num += data.Staffs.Num - num;
		data.Staffs.Num = num;
	}

	public virtual void SetProductId(string id)
	{
		productId = id;
	}

	/// <summary>
	/// Progress of 1 or more keeps only the part above 1, e.g. 1.4 becomes 0.4.
	/// </summary>
	public virtual void AettleAccounts()
	{
		if (data.Lastplan >= 1f)
		{
			data.Lastplan = -(1f - data.Lastplan);
		}
	}

	public abstract void InitSelf();

	public abstract void SetStaffsWorkNum();

	public abstract int GetStaffsMakeNum();

	public virtual void OnFarem(float nowPlan)
	{
	}

	public virtual SaveDataPacket.IndustryData GetData()
	{
		return data;
	}
}
