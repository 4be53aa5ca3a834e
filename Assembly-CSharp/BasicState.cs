/*
 * Base of the zombie's state machine, where each state holds a target Zombie and an integer id. A
 * state's Update returns the id of the state to run next, and returning its own id keeps it
 * running. The default Update treats the state as finished once the model's animation stops. It
 * then calls Complete to destroy any tool object and asks for idle. CreateState turns an id into
 * the matching subclass, and ToString turns an id into a label.
 */
using UnityEngine;

public class BasicState 
{
	public const int ST_NONE = -1;

	public const int ST_IDLE = 0;
	public const int ST_SLEEP = 1;
	public const int ST_ACTION = 2;

	public const int ST_LISTENING = 3;
	public const int ST_TALKING = 4;

    public const int ST_IDONTWANT = 5;
    public const int ST_ANGRY = 6;
    public const int ST_DUCKHUNT = 7;
    public const int ST_FIRSTFLY = 8;
    /// <summary>
    /// Ids 9 to 11 have no constant, so CreateState gives null for them.
    /// </summary>
    public const int ST_ITCH = 12;
    public const int ST_RAGDOLL = 13;

    public const int ST_SLAPLEFT = 14;
    public const int ST_SLAPRIGHT = 15;
    public const int ST_GANGNAM = 16;
    public const int ST_HARLEM = 17;

	protected int mId;
	protected Zombie mTarget;

    /// <summary>
    /// Optional object owned by the state; Complete destroys it and clears the reference, so a
    /// second Complete does nothing.
    /// </summary>
    protected GameObject tool;

    /// <summary>
    /// StateGangnam and StateListening declare their own private Phase, which hides this field
    /// inside those classes.
    /// </summary>
    public int Phase;

	public BasicState(Zombie target, int id)
	{
		mId = id;
		mTarget = target;
	}

	public int id
	{
		get
		{
			return mId;
		}
	}

	public Zombie target
	{
		get
		{
			return mTarget;
		}
	}

    /// <summary>
    /// Subclasses that only start a clip rely on this: while the clip plays the state keeps its id,
    /// and the first frame with no clip playing returns ST_IDLE.
    /// </summary>
    public virtual int Update()
	{
		if (!target.model.animation.isPlaying)
		{
            Complete();
			return ST_IDLE;
		}
		return id;
	}

    public virtual void Complete()
    {
        if (tool != null)
        {
            Object.Destroy(tool);
            tool = null;
        }
    } 

	/// <summary>
	/// Returns null for ST_NONE and for any id not listed.
	/// </summary>
	public static BasicState CreateState(Zombie target, int id)
	{
		switch(id)
		{
			case ST_IDLE :
				return new StateIdle(target, id);
			case ST_SLEEP :
				return new StateSleep(target, id);
			case ST_ACTION :
				return new StateAction(target, id);
			case ST_LISTENING :
				return new StateListening(target, id);
			case ST_TALKING :
				return new StateTalking(target, id);

            case ST_ANGRY:
                return new StateAngry(target, id);
            case ST_IDONTWANT:
                return new StateIDontWant(target, id);
            case ST_DUCKHUNT:
                return new StateDuckHunt(target, id);
            case ST_FIRSTFLY:
                return new StateFirstFly(target, id);

            case ST_ITCH:
                return new StateItch(target, id);
            case ST_RAGDOLL:
                return new StateRagdoll(target, id);

            case ST_SLAPLEFT:
                return new StateSlapLeft(target, id);
            case ST_SLAPRIGHT:
                return new StateSlapRight(target, id);

            case ST_GANGNAM:
                return new StateGangnam(target, id);
            case ST_HARLEM:
                return new StateHarlem(target, id);
		}
		return null;
	}
	
	/// <summary>
	/// The -10 label has no matching constant here, and ST_IDLE and ST_ACTION fall to the default,
	/// so 0 gives "0" and 2 gives "2".
	/// </summary>
	public static string ToString(int stateNum)
	{
		switch(stateNum)
		{	
    		case -10:
    			return "MoreApps";
    		case BasicState.ST_SLEEP:
    			return "Sleep";
    		case BasicState.ST_LISTENING:
    			return "Record";
    		case BasicState.ST_TALKING:
    			return "Play";

    		case BasicState.ST_IDONTWANT:
    			return "I dont want";
    		case BasicState.ST_ANGRY:
    			return "Angry";
    		case BasicState.ST_DUCKHUNT:
    			return "DuckHunt";
    		case BasicState.ST_FIRSTFLY:
    			return "FirstFly";

    		case BasicState.ST_ITCH:
    			return "Itch";
    		case BasicState.ST_RAGDOLL:
    			return "Ragdoll";

            case BasicState.ST_SLAPLEFT:
    			return "SlapLeft";
    		case BasicState.ST_SLAPRIGHT:
    			return "SlapRight";

            case BasicState.ST_GANGNAM:
    			return "Gangnam";
    		case BasicState.ST_HARLEM:
    			return "Harlem";
		          
		    default:
		        return stateNum.ToString();
		}
	}
}
