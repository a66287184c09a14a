// Stand-in for GoKit's ease types (GoEaseType): the game names these eases when it asks for a
// position tween (through Util.tweenLocalPosition).
public enum GoEaseType
{
    Linear,
    BackOut,
}
