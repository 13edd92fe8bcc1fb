/// <summary>
/// Per-frame hooks; only OnUpdate receives a time value, and the others take none.
/// </summary>
public interface IUpdateable {
    void OnUpdate (float time);
    void OnFixedUpdate ();
    void OnLateUpdate ();
}
