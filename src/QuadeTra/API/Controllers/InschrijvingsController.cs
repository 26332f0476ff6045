/*
 * Serves registration rows over HTTP GET. Each action asks the injected InschrijvingsRepository
 * for DTOs and returns them with 200. Any exception becomes a 500 whose text ends with the
 * exception's string form.
 */
using QuadeTra.API.Repositories;
using QuadeTra.Applicatie.DTOs;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace QuadeTra.API.Controllers;


[Route("api/[controller]")]
[ApiController]
public class InschrijvingsController : ControllerBase
{

    public readonly InschrijvingsRepository inschrijvingsRepository;

    public InschrijvingsController(InschrijvingsRepository inschrijvingsRepository)
    {
        this.inschrijvingsRepository = inschrijvingsRepository;
    }

    /// <summary>
    /// The leading slash makes this route absolute, so the class-level api/[controller] prefix is
    /// not added and the URL is /Inschrijvingen/All.
    /// </summary>
    [HttpGet("/Inschrijvingen/All")]
    public ActionResult<IEnumerable<InschrijvingListItem>> getInschrijvingen()
    {
        try
        {
            var alleInschrijvingen = inschrijvingsRepository.getAll();
            return Ok(alleInschrijvingen);
        }
        catch (System.Exception error)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, "Sorry, Er is iets mis gegaan in aan onze kant. Probeer het opnieuw. Of Contacteer onze IT afdeling. Error:" + error);
        }
    }

    /// <summary>
    /// WedstrijdID is matched against each registration's Wedstrijd_Id, not its own Id. An id with
    /// no rows returns 200 with an empty list.
    /// </summary>
    [HttpGet("/Inschrijvingen/ById/{WedstrijdID}")]
    public ActionResult<IEnumerable<InschrijvingListItem>> getInschrijvingenById(int WedstrijdID)
    {
        try
        {
            var searchInschrijvingen = inschrijvingsRepository.getById(WedstrijdID);
            return Ok(searchInschrijvingen);
        }
        catch (System.Exception error)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, "Sorry, Er is iets mis gegaan in aan onze kant. Probeer het opnieuw. Of Contacteer onze IT afdeling. Error:" + error);
        }
    }



}
