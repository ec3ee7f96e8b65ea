using UnityEngine;

public class StagePatternObjectSet : PatternObjectSet {

	/*
	 * *
	 * 	Visible
	 * */

	// The set comes near the character: it wakes up with its pattern objects.
	// The objects gone meanwhile get their revive (an enemy with revives left comes back stronger).
	public override void OnPatternObjectSetVisible() {
		base.OnPatternObjectSetVisible();

		// The set is activated before the loop so the objects' callbacks run while it is active.
		SetActivePatternObjectSet(true);
		for(int i = 0; i < _patternObjectList.Count; i++) {
			PatternObject patternObject = _patternObjectList[i];
			// activeSelf is the object's own flag, so an object switched off while the set was
			// away counts as gone and is revived instead.
			if(patternObject.gameObject.activeSelf) {
				patternObject.OnPatternObjectVisible();
			}
			else {
				patternObject.OnPatternObjectRevive();
			}
		}
	}

	// The set leaves the character: its pattern objects stop and the set sleeps.
	public override void OnPatternObjectSetInvisible() {
		base.OnPatternObjectSetInvisible();

		for(int i = 0; i < _patternObjectList.Count; i++) {
			PatternObject patternObject = _patternObjectList[i];
			if(patternObject.gameObject.activeSelf) {
				patternObject.OnPatternObjectInvisible();
			}
		}
		// Deactivated only after the loop so the invisible callbacks still run on an active set.
		SetActivePatternObjectSet(false);
	}


	/*
	 * *
	 * 	Reset
	 * */

	// Called by GameStageSet once the set and its pattern objects are awake.
	// The first call registers the pattern objects and measures the set.
	public override void ResetPatternObjects(float resetValue, int stageLevel) {
		base.ResetPatternObjects(resetValue, stageLevel);

		// A null list marks the first reset; later resets reuse the list and the measured size.
		if(_patternObjectList == null) {
			SetPatternObjectList();
			SetPatternSetSize();
		}

		for(int i = 0; i < _patternObjectList.Count; i++) {
			_patternObjectList[i].ResetPatternObject(stageLevel);
		}

		// Every reset leaves the set hidden and inactive until it becomes visible again.
		IsVisible = false;
		SetActivePatternObjectSet(false);
	}
}
