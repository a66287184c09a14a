/*
 * Plain skill data with no logic beyond ShallowCopy. ShallowCopy uses MemberwiseClone, so strings
 * and other references are shared with the copy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using melrano;

public class SkillMaHoaModel
{
		
		
		public int id;    
        public string skillName;
        public int reqPoint;

        public string desc;
        public int maxLevel;
        
        public float point;
        public float rate;
        public int level;
        
    
    public SkillMaHoaModel () {


    }
    public SkillMaHoaModel ShallowCopy()
    {
        return (SkillMaHoaModel)this.MemberwiseClone();
    }

}
