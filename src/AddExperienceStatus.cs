/// <summary>
/// Outcomes of bets and quizzes that award experience; ADD_EXP_MAX ends the list.
/// </summary>
public enum AddExperienceStatus
{
	ADD_EXP_BET_WON,
	ADD_EXP_BET_LOST,
	ADD_EXP_BET_DRAW,
	
	ADD_EXP_QUIZ_WRONG,
	ADD_EXP_QUIZ_RIGHT,
	ADD_EXP_QUIZ_SKIP,
	
	ADD_EXP_MAX
}
