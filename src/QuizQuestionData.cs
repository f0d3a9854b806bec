/*
 * Holds one quiz question's number, random image number, picture path, question text and correct
 * answer. They are set once in the constructor and only read through the getters.
 */
using UnityEngine;

public class QuizQuestionData {
	
	private string PathPicture;
	private string Question;
	private string Correct_Answer;
	private string Choise2;
	private string Choise3;
	private string Choise4;
	private int ID_Question;
	private int RandomImageNumber;
	private int CorrectAnswer;
	
	public QuizQuestionData(int numberID, int numberRandom, string InputPathPicture, string InputQuestion,
		string InputAnswer){
		
		this.ID_Question = numberID;
		// SubQuizGame subtracts one from this value to index a per-level position table, so it is
		// expected to start at 1.
		this.RandomImageNumber = numberRandom;
		this.PathPicture = InputPathPicture;
		this.Question = InputQuestion;
		this.Correct_Answer = InputAnswer;
	}
	
	public string getPathPicture()
	{
		return PathPicture;
	}
	
	public string getQuestion()
	{
		return Question;
	}
	
	public string getCorrect_Answer()
	{
		return Correct_Answer;
	}
	
	public int getID_Question()
	{
		return ID_Question;
	}
	
	public int getRandomImageNumber()
	{
		return RandomImageNumber;
	}
}
