/*
 * Holds an avatar's id and name; ShallowCopy duplicates every field into a new object.
 */
using UnityEngine;

public class AvatarModel{
    public int idAvatar;
    public string nameAvatar;

    public AvatarModel ShallowCopy()
	{
		return (AvatarModel)this.MemberwiseClone();
	}
}
