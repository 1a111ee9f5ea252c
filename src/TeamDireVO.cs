/// <summary>
/// Carries a team member's role id and heading angle, copied unchanged from the server struct.
/// </summary>
public class TeamDireVO
{
    public long roleId;
    public int angle;

    public static TeamDireVO Parse(StAngle st)
    {
        TeamDireVO tempValue = new TeamDireVO();
        tempValue.roleId = st.roleId;
        tempValue.angle = st.angle;
        return tempValue;
    }
}
